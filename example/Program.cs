/*
 * Points the shared connection holder at a PostgreSQL database, taken from the first argument or a
 * local default, then shows the case lookup dialog and prints the chosen case's number and debtor.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using Qualador.UX.WinForms.Controllers;
using Qualador.UX.WinForms.Dialogs;

namespace Example
{
    // Shows the Search for Case dialog on a PostgreSQL database and prints the case picked.
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var connectionString = args.Length > 0
                ? args[0]
                : "Host=localhost;Database=qualador;Username=qualador;Password=qualador";
            ConnectionController.Instance.Connection = new NpgsqlConnection(connectionString);

            Application.EnableVisualStyles();
            using var dialog = new CaseLookupDialog();
            // Nothing is printed when the dialog is cancelled or no case was chosen.
            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedCase is not null)
                Console.WriteLine($"{dialog.SelectedCase.CaseNumber} {dialog.SelectedCase.DebtorName}");
        }
    }
}
