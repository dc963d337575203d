// Stand-in for the MySQLDriverCS driver, which no registry serves: a command that hands on to MySqlConnector.
using MySqlConnector;

namespace MySQLDriverCS
{
    /// <summary>
    /// Zapytanie SQL wykonywane na połączeniu, z wartościami przekazywanymi jako parametry
    /// </summary>
    public class MySQLCommand
    {
        private readonly MySqlCommand polecenie;

        public MySQLCommand(string sql, MySQLConnection connection)
        {
            polecenie = new MySqlCommand(sql, connection.Polaczenie);
        }

        public void AddParameter(string name, object value)
        {
            polecenie.Parameters.AddWithValue(name, value);
        }

        public int ExecuteNonQuery()
        {
            return polecenie.ExecuteNonQuery();
        }

        public MySQLDataReader ExecuteReader()
        {
            return new MySQLDataReader(polecenie.ExecuteReader());
        }
    }
}
