// Stand-in for the MySQLDriverCS driver, which no registry serves: a connection that hands on to MySqlConnector.
using MySqlConnector;

namespace MySQLDriverCS
{
    /// <summary>
    /// Połączenie z bazą danych MySQL/MariaDB
    /// </summary>
    public class MySQLConnection
    {
        private readonly MySqlConnection polaczenie;

        public MySQLConnection(string connectionString)
        {
            polaczenie = new MySqlConnection(connectionString);
        }

        internal MySqlConnection Polaczenie
        {
            get { return polaczenie; }
        }

        public void Open()
        {
            polaczenie.Open();
        }
    }
}
