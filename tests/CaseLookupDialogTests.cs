/*
 * Exercises the case lookup dialog end to end against a live local database, working its controls
 * by name and reading its grid, status label and popup boxes. Each test gets a freshly shown
 * dialog with its own connection on the shared ConnectionController, while the separate _db
 * connection seeds and deletes test rows. Search fills the criteria, clicks Search and pumps
 * messages until the label leaves "Searching…". Parallel runs are off because every test replaces
 * the same singleton connection and touches the same rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Qualador.UX.WinForms.Controllers;
using Qualador.UX.WinForms.Dialogs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Qualador.UX.WinForms.Tests
{
    // Drives the real dialog through its controls on the local qualador database. Every case
    // number a test puts in starts with "TST", and those rows are cleared before and after.
    public class CaseLookupDialogTests : IDisposable
    {
        private const string ConnectionString =
            "Host=localhost;Database=qualador;Username=qualador;Password=qualador";
        private static readonly Color Tint = Color.FromArgb(255, 255, 192);

        private readonly NpgsqlConnection _db = new NpgsqlConnection(ConnectionString);
        private readonly CaseLookupDialog _dialog;

        public CaseLookupDialogTests()
        {
            _db.Open();
            ClearCases();
            ConnectionController.Instance.Connection = new NpgsqlConnection(ConnectionString);
            _dialog = new CaseLookupDialog();
            _dialog.Show();
        }

        /// <summary>
        /// Order matters: the dialog goes before its connection, and _db is disposed only after the
        /// final ClearCases has used it.
        /// </summary>
        public void Dispose()
        {
            _dialog.Dispose();
            ConnectionController.Instance.Connection?.Dispose();
            ClearCases();
            _db.Dispose();
        }

        [Fact]
        public void SearchByCaseNumberShowsTheCasesThatStartWithIt()
        {
            AddCase("TSTCASE-002", "Dana Roe", "D", codebtor: "Lee Roe", address: "2 Elm St", city: "Dayton");
            AddCase("TSTCASE-001", "Alex Doe", "A");
            AddCase("TSTCASX-001", "Other Person", "A");

            // Leading and trailing spaces are expected to be dropped, and TSTCASX-001 is left out
            // because it does not start with TSTCASE.
            Assert.Equal("2 case(s) found.", Search("  TSTCASE  "));

            // Rows come back sorted by case number, so TSTCASE-002, although added first, lands at
            // index 1.
            Assert.Equal(new[] { "TSTCASE-001", "TSTCASE-002" }, Column("colCaseNum"));
            var row = Grid.Rows[1];
            Assert.Equal(new object[] { "TSTCASE-002", "Dana Roe", "Lee Roe", "2 Elm St", "Dayton", "Dismissed" },
                new[] { "colCaseNum", "colDebtor", "colCoDebtor", "colAddress", "colCity", "colStatus" }
                    .Select(name => row.Cells[name].Value));
        }

        [Fact]
        public void ActiveCasesOnlyShowsOnlyStatusA()
        {
            AddCase("TSTCASE-001", "Alex Doe", "A");
            AddCase("TSTCASE-002", "Dana Roe", "D");
            AddCase("TSTCASE-003", "Kim Poe", "A", pending: "X");

            // With Active cases only checked, the D row is dropped, while an A row with a pending
            // status still counts.
            Assert.Equal("2 case(s) found.", Search("TSTCASE", activeOnly: true));
            Assert.Equal(new[] { "TSTCASE-001", "TSTCASE-003" }, Column("colCaseNum"));
        }

        [Fact]
        public void CountLineShowsTheFirst200OfMoreAndNoMatch()
        {
            // D3 pads the numbers to TSTCASE-000 through TSTCASE-204, so text order matches
            // numeric order and the 200th row, at index 199, is TSTCASE-199.
            for (var i = 0; i < 205; i++)
                AddCase($"TSTCASE-{i:D3}", "Debtor " + i, "A");

            // 205 matches are expected to give a line naming both the 200 rows shown and the 205
            // in all.
            Assert.Equal("200 case(s) found — showing first 200 of 205", Search("TSTCASE"));
            Assert.Equal(200, Rows.Count());
            Assert.Equal("TSTCASE-199", Grid.Rows[199].Cells["colCaseNum"].Value);

            // A second search on the same dialog is expected to replace the earlier rows rather
            // than add to them.
            Assert.Equal("No cases found.", Search("TSTNONE"));
            Assert.Empty(Rows);
        }

        [Fact]
        public void TooShortCaseNumberWarnsAndQueriesNothing()
        {
            AddCase("TSTCASE-001", "Alex Doe", "A");
            // With no connection any query would fail and show a Search Error box.
            ConnectionController.Instance.Connection = null;
            Find<MaskedTextBox>("meCaseNumber").Text = "  TSTCA   ";

            var boxes = CloseBoxesWhile(() => Find<Button>("buttonSearch").PerformClick());

            // Only the Validation box may appear; a Search Error box here would mean that a query
            // was attempted.
            Assert.Equal(new[] { "Validation" }, boxes);
            Assert.Empty(Rows);
        }

        [Fact]
        public void UnreachableDatabaseReportsSearchFailed()
        {
            // Nothing listens on port 1.
            ConnectionController.Instance.Connection =
                new NpgsqlConnection("Host=localhost;Port=1;Database=qualador;Username=qualador;Timeout=5");
            string status = "";

            // The five-second connect timeout lets the failure surface well inside Search's
            // thirty-second wait.
            var boxes = CloseBoxesWhile(() => status = Search("TSTCASE"));

            Assert.StartsWith("Search failed: ", status);
            Assert.Equal(new[] { "Search Error" }, boxes);
        }

        [Fact]
        public void StatusStripColourAndTintFollowTheStatus()
        {
            AddCase("TSTCASE-001", "Alex Doe", "A");
            AddCase("TSTCASE-002", "Dana Roe", "D");
            AddCase("TSTCASE-003", "Kim Poe", "A", pending: " X ");
            Search("TSTCASE");

            // Runs after the dialog's own handler, so it sees the style that the dialog set.
            var colours = new Dictionary<(int, string), Color>();
            Grid.CellFormatting += (sender, e) =>
                colours[(e.RowIndex, Grid.Columns[e.ColumnIndex].Name)] = e.CellStyle.BackColor;
            // Reading FormattedValue makes the grid raise CellFormatting for that cell, which
            // fills colours for every row and column.
            foreach (var row in Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    _ = cell.FormattedValue;

            // The pending status, stored as " X ", is expected trimmed and shown in parentheses
            // after two spaces.
            Assert.Equal("Active  (X)", Grid.Rows[2].Cells["colStatus"].Value);
            // The indicator colour follows status alone: both A rows share one colour, even the
            // one with a pending status, and the D row is Salmon.
            Assert.Equal(Color.FromArgb(0, 180, 0).ToArgb(), colours[(0, "colIndicator")].ToArgb());
            Assert.Equal(Color.Salmon.ToArgb(), colours[(1, "colIndicator")].ToArgb());
            Assert.Equal(Color.FromArgb(0, 180, 0).ToArgb(), colours[(2, "colIndicator")].ToArgb());
            // The tint instead marks any row that is dismissed or has a pending status; the plain
            // active row keeps a different background.
            Assert.NotEqual(Tint.ToArgb(), colours[(0, "colDebtor")].ToArgb());
            Assert.Equal(Tint.ToArgb(), colours[(1, "colDebtor")].ToArgb());
            Assert.Equal(Tint.ToArgb(), colours[(2, "colStatus")].ToArgb());
        }

        [Fact]
        public void SelectCaseHandsOnTheCurrentRowsCase()
        {
            var select = Find<Button>("buttonSelect");
            // An empty result must leave Select disabled, since there is then no current row to
            // hand on.
            Search("TSTNONE");
            Assert.False(select.Enabled);

            AddCase("TSTCASE-001", "Alex Doe", "A");
            AddCase("TSTCASE-002", "Dana Roe", "D");
            Search("TSTCASE");
            Grid.CurrentCell = Grid.Rows[1].Cells["colCaseNum"];
            var raised = 0;
            _dialog.CaseSelected += (sender, e) => raised++;

            select.PerformClick();

            Assert.Equal("TSTCASE-002", _dialog.SelectedCase?.CaseNumber);
            Assert.Equal("Dana Roe", _dialog.SelectedCase?.DebtorName);
            Assert.Equal(1, raised);
            Assert.Equal(DialogResult.OK, _dialog.DialogResult);
        }

        private DataGridView Grid => Find<DataGridView>("datagridResults");

        /// <summary>
        /// Searches nested child controls too; Single throws when the name matches no control or
        /// more than one.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)_dialog.Controls.Find(name, true).Single();

        // The grid's blank row for new entries is left out.
        private IEnumerable<DataGridViewRow> Rows =>
            Grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow);

        private IEnumerable<object> Column(string name) => Rows.Select(row => row.Cells[name].Value);

        private string Search(string caseNumber, bool activeOnly = false)
        {
            Find<MaskedTextBox>("meCaseNumber").Text = caseNumber;
            Find<CheckBox>("cbActiveOnly").Checked = activeOnly;
            Find<Button>("buttonSearch").PerformClick();
            var status = Find<Label>("labelStatus");
            // The click may return before the search finishes, so the loop pumps messages; after
            // 30 seconds it gives up and returns "Searching…", which fails the caller's assertion.
            var deadline = DateTime.Now.AddSeconds(30);
            while (status.Text == "Searching…" && DateTime.Now < deadline)
                Application.DoEvents();
            return status.Text;
        }

        // Runs the action and closes each modal box that it opens, returning their captions.
        private List<string> CloseBoxesWhile(Action action)
        {
            var captions = new List<string>();
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which a
            // modal box's own loop or Search's DoEvents does while the action runs.
            using var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies the forms first, because closing one removes it from OpenForms
                // during the loop.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(form => form != _dialog).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return captions;
        }

        private void AddCase(string caseNumber, string debtor, string status, string? pending = null,
            string? codebtor = null, string? address = null, string? city = null)
        {
            using var command = new NpgsqlCommand(
                "INSERT INTO cases (case_number, debtor_name, codebtor_name, address1, city, status, pending_status)" +
                " VALUES (@caseNumber, @debtor, @codebtor, @address, @city, @status, @pending)", _db);
            command.Parameters.AddWithValue("caseNumber", caseNumber);
            command.Parameters.AddWithValue("debtor", debtor);
            command.Parameters.AddWithValue("codebtor", (object?)codebtor ?? DBNull.Value);
            command.Parameters.AddWithValue("address", (object?)address ?? DBNull.Value);
            command.Parameters.AddWithValue("city", (object?)city ?? DBNull.Value);
            command.Parameters.AddWithValue("status", status);
            command.Parameters.AddWithValue("pending", (object?)pending ?? DBNull.Value);
            command.ExecuteNonQuery();
        }

        private void ClearCases()
        {
            // Running both before and after each test keeps rows left by an aborted run from
            // skewing the counts.
            using var command = new NpgsqlCommand("DELETE FROM cases WHERE case_number LIKE 'TST%'", _db);
            command.ExecuteNonQuery();
        }
    }
}
