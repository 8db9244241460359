/*
 * Lets the user search for cases, view the matches in a grid and pick one. A Search click builds a
 * criteria CaseHeader from the selected tab and the Active Only box and queries it through the
 * shared connection. The returned rows are copied into _searchResults, and PopulateGrid writes one
 * grid row per result, storing that CaseHeader in the row's Tag. OnCellFormatting reads the Tag to
 * color each row, and Select Case reads the current row's Tag into SelectedCase before raising
 * CaseSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Qualador.Client;

namespace Qualador.UX.WinForms.Dialogs
{
    public partial class CaseLookupDialog : Form
    {
        // --- Designer-visible event & public property ---
        public event EventHandler CaseSelected;
        /// <summary>
        /// Null until Select Case is clicked, and still null afterwards if no row is current or the
        /// current row has no CaseHeader in its Tag.
        /// </summary>
        public CaseHeader SelectedCase { get; private set; }

        // --- Search state ---
        private readonly List<CaseHeader> _searchResults = new List<CaseHeader>();
        public CaseLookupDialog()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the grid object is created there.
            InitializeGridColumns();
        }

        /// <summary>
        /// Builds the grid columns in code, and their names are the keys that PopulateGrid and
        /// OnCellFormatting look cells up by. The indicator (6), case number (100) and status (110)
        /// columns have fixed widths. The four Fill columns split the remaining width by weight
        /// 28:22:28:22, which sums to 100, so Debtor gets 28% of it.
        /// </summary>
        private void InitializeGridColumns()
        {
            var colIndicator = new DataGridViewTextBoxColumn();
            colIndicator.Name = "colIndicator";
            colIndicator.HeaderText = "";
            colIndicator.Width = 6;
            colIndicator.MinimumWidth = 6;
            colIndicator.Resizable = DataGridViewTriState.False;
            // Holds only empty text; its visible content is the background color set in
            // OnCellFormatting.
            colIndicator.ReadOnly = true;

            var colCaseNum = new DataGridViewTextBoxColumn();
            colCaseNum.Name = "colCaseNum";
            colCaseNum.HeaderText = "Case #";
            colCaseNum.Width = 100;
            colCaseNum.MinimumWidth = 80;

            var colDebtor = new DataGridViewTextBoxColumn();
            colDebtor.Name = "colDebtor";
            colDebtor.HeaderText = "Debtor";
            colDebtor.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colDebtor.FillWeight = 28;
            colDebtor.MinimumWidth = 100;

            var colCoDebtor = new DataGridViewTextBoxColumn();
            colCoDebtor.Name = "colCoDebtor";
            colCoDebtor.HeaderText = "Co-Debtor";
            colCoDebtor.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colCoDebtor.FillWeight = 22;
            colCoDebtor.MinimumWidth = 80;

            var colAddress = new DataGridViewTextBoxColumn();
            colAddress.Name = "colAddress";
            colAddress.HeaderText = "Address";
            colAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colAddress.FillWeight = 28;
            colAddress.MinimumWidth = 120;

            var colCity = new DataGridViewTextBoxColumn();
            colCity.Name = "colCity";
            colCity.HeaderText = "City";
            colCity.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colCity.FillWeight = 22;
            colCity.MinimumWidth = 80;

            var colStatus = new DataGridViewTextBoxColumn();
            colStatus.Name = "colStatus";
            colStatus.HeaderText = "Status";
            colStatus.Width = 110;
            colStatus.MinimumWidth = 80;


            // The order here is the display order, which puts the indicator at index 0, the
            // fallback OnCellFormatting uses when the column lookup fails.
            datagridResults.Columns.AddRange(new DataGridViewColumn[]
            {
                colIndicator, colCaseNum, colDebtor,
                colCoDebtor, colAddress, colCity, colStatus
            });
        }

        private void CaseLookupDialog_Load(object? sender, EventArgs e)
        {
            // Makes Enter trigger Search.
            this.AcceptButton = buttonSearch;

        }


        private void labelCases_Click(object? sender, EventArgs e)
        {
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.OK, so a modal dialog closes after this
            // handler runs. The event is raised even when SelectedCase ends up null.
            SelectedCase = datagridResults.CurrentRow?.Tag as CaseHeader;
            CaseSelected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The handler is async void, so any exception it lets escape would not reach a caller. The
        /// outer catch covers steps that run before the inner try, such as SetSearching and
        /// clearing the grid.
        /// </summary>
        private async void buttonSearch_Click(object? sender, EventArgs e)
        {
            try
            {
                SetSearching(true);
                // Both the list and the grid are cleared first, so rows from an earlier search
                // can't be selected while this one runs.
                _searchResults.Clear();
                datagridResults.Rows.Clear();
                buttonSelect.Enabled = false;

                try
                {
                    var criteria = BuildCriteria();
                    // Returning inside the inner try still passes through its finally, so
                    // SetSearching(false) runs twice here, which only repeats the same reset.
                    if (criteria is null) { SetSearching(false); return; }

                    var results = await criteria.QueryAsync(
                        Controllers.ConnectionController.Instance.Connection,
                        0,
                        200);

                    // A null result is treated as a connection problem. An empty list falls
                    // through and reports "No cases found."
                    if (results is null)
                    {
                        labelStatus.Text = "No results returned. Check server connectivity.";
                        SetSearching(false);
                        return;
                    }

                    // A null List counts as zero rows.
                    foreach (var row in results.List ?? new List<CaseHeader>())
                        _searchResults.Add(row);

                    PopulateGrid();
                    buttonSelect.Enabled = _searchResults.Count > 0;
                    // When the server gives no total, the loaded count is used. Example: 200
                    // loaded and a total of 350 gives "200 case(s) found — showing first 200 of
                    // 350". 12 loaded with no total gives "12 case(s) found.".
                    var totalRecords = results.TotalRecords ?? _searchResults.Count;
                    labelStatus.Text = _searchResults.Count == 0
                                    ? "No cases found."
                                    : $"{_searchResults.Count} case(s) found"
                                + (totalRecords > _searchResults.Count
                                    ? $" — showing first {_searchResults.Count} of {totalRecords}"
                                    : ".");
                }
                catch (Exception ex)
                {
                    // The error goes to the status label as well as the message box, so it stays
                    // visible after the box is closed.
                    labelStatus.Text = "Search failed: " + ex.Message;
                    MessageBox.Show("Search failed:\n" + ex.Message,
                                    "Search Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    SetSearching(false);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Search failed:\n" + ex.Message,
                                "Search Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns null to cancel the search. Only the first tab builds criteria; any other tab
        /// returns null without a message.
        /// </summary>
        private CaseHeader? BuildCriteria()
        {
            var criteria = new CaseHeader();

            if (cbActiveOnly.Checked)
                criteria.Status = "A";
            switch (tabControlCriteria.SelectedIndex)
            {
                case 0: // Case/Filenumber
                    var filenum = meCaseNumber.Text.Trim();
                    // The trimmed text must be at least 7 characters long. For example, " 1234567
                    // " trims to 7 and passes, while "123456" shows a warning and cancels.
                    if (filenum.Length < 7) { Warn("Please enter at least 7 characters of the case number."); return null; }
                    criteria.CaseNumber = meCaseNumber.Text.Trim();
                    break;
                default:
                    return null;
            }


            return criteria;
        }

        /// <summary>
        /// Toggles the busy UI. The Search button is disabled while busy, so a second click can't
        /// start an overlapping query.
        /// </summary>
        private void SetSearching(bool busy)
        {
            buttonSearch.Enabled = !busy;
            // The designer leaves the bar hidden in block style: it shows as a marquee while
            // busy, and a speed of 0 stops its animation.
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Visible = busy;
            progressBar.MarqueeAnimationSpeed = busy ? 30 : 0;
            if (busy) labelStatus.Text = "Searching…";
            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
        }
        /// <summary>
        /// Removes dashes, underscores and spaces, so "12-3_4 5" becomes "12345".
        /// </summary>
        private static string CleanSSN(string raw) =>
            raw.Replace("-", "").Replace("_", "").Replace(" ", "").Trim();

        // Short display value for the Status column
        private static string StatusDescription(string? status, string? pendingStatus)
        {
            // Known one-letter codes map to words, unknown codes are shown as they are, and null
            // or empty maps to "Unknown". A non-blank pending status is appended in parentheses,
            // so "D" with " X " gives "Dismissed  (X)".
            string baseStatus = status switch
            {
                "A" => "Active",
                "C" => "Converted",
                "D" => "Dismissed",
                "P" => "Paid Out",
                "T" => "Transferred",
                "" or null => "Unknown",
                _ => status
            };
            return string.IsNullOrWhiteSpace(pendingStatus)
                ? baseStatus
                : baseStatus + "  (" + pendingStatus.Trim() + ")";
        }

        // Background color for the status indicator cell only
        private static Color StatusColor(string? status) => status switch
        {
            "A" => Color.FromArgb(0, 180, 0),   // active   — green
            "C" => Color.CornflowerBlue,          // converted — blue
            "D" => Color.Salmon,                   // dismissed — red
            "P" => Color.Silver,                   // paid out  — grey
            "T" => Color.Orange,                   // transferred — amber
            _ => Color.LightGray,         // unknown
        };

        private static void Warn(string message) =>
            MessageBox.Show(message, "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        /// <summary>
        /// Rebuilds every row from _searchResults. Layout is suspended so the grid lays out once at
        /// the end instead of once per added row.
        /// </summary>
        private void PopulateGrid()
        {
            datagridResults.SuspendLayout();
            datagridResults.Rows.Clear();

            foreach (var c in _searchResults)
            {
                int i = datagridResults.Rows.Add();
                var row = datagridResults.Rows[i];

                row.Cells["colIndicator"].Value = "";   // color is on the cell style header
                row.Cells["colCaseNum"].Value = c.CaseNumber ?? "";
                row.Cells["colDebtor"].Value = c.DebtorName ?? "";
                row.Cells["colCoDebtor"].Value = c.CodebtorName ?? "";
                row.Cells["colAddress"].Value = c.Address1 ?? "";
                row.Cells["colCity"].Value = c.City ?? "";
                row.Cells["colStatus"].Value = StatusDescription(c.Status, c.PendingStatus);

                // Stash the whole object on the row for easy retrieval
                row.Tag = c;
            }

            datagridResults.ResumeLayout();
        }
        // Color the indicator column and tint the whole row for non-active or pending cases
        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Negative indexes are header cells, which have no row to read.
            if (e.RowIndex < 0 || e.RowIndex >= datagridResults.Rows.Count) return;

            var row = datagridResults.Rows[e.RowIndex];
            var c = row.Tag as CaseHeader;
            if (c is null) return;
            bool hasPending = !string.IsNullOrWhiteSpace(c.PendingStatus);
            // A null or empty status counts as neither active nor non-active, so it alone never
            // triggers the tint.
            bool nonActive = !string.IsNullOrEmpty(c.Status) && c.Status != "A";
            if (e.ColumnIndex == datagridResults.Columns["colIndicator"]?.Index)
            {
                if (e.CellStyle is null) return;
                var color = StatusColor(c.Status);
                e.CellStyle.BackColor = color;
                // Setting the selection color too keeps the status color when the row is selected.
                e.CellStyle.SelectionBackColor = color;  // keep color when selected
            }

            // Tint only the text area (not the indicator column, which keeps its own status color)
            int indicatorIndex = datagridResults.Columns["colIndicator"]?.Index ?? 0;
            if (e.CellStyle is null) return;
            // Example: status "D" gives a Salmon indicator cell and light yellow on every other
            // cell, while "A" with no pending status keeps the default colors.
            if ((hasPending || nonActive) && e.ColumnIndex != indicatorIndex)
            {
                e.CellStyle.BackColor = Color.FromArgb(255, 255, 192); // light yellow
                e.CellStyle.SelectionBackColor = Color.FromArgb(220, 220, 100);  // warmer yellow-gold when selected
            }

        }
    }
}
