// Stand-in for the MySQLDriverCS driver, which no registry serves: a reader that hands on to MySqlConnector.
using System;
using MySqlConnector;

namespace MySQLDriverCS
{
    /// <summary>
    /// Wiersze wyniku zapytania, czytane po kolei; kolumny brakujące w wierszu rzucają wyjątek
    /// </summary>
    public class MySQLDataReader : IDisposable
    {
        private readonly MySqlDataReader reader;

        internal MySQLDataReader(MySqlDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string column]
        {
            get { return reader[column]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
