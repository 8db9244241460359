using System.Data.Common;

namespace Qualador.UX.WinForms.Controllers
{
    // Holds the one database connection of the program; the calling program sets it.
    public class ConnectionController
    {
        public static ConnectionController Instance { get; } = new ConnectionController();

        public DbConnection? Connection { get; set; }

        private ConnectionController()
        {
        }
    }
}
