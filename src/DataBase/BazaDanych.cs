using System;
using MySQLDriverCS;

namespace AKT3.DataBase
{
    /// <summary>
    /// Otwarte połączenie z bazą danych, z którego czytają metody Create, oraz wykonanie zestawów zapytań
    /// </summary>
    public static class BazaDanych
    {
        #region Pola
        private static MySQLConnection polaczenie;
        #endregion

        #region Metody Dostępu
        /// <summary>
        /// Pobiera otwarte połączenie
        /// </summary>
        public static MySQLConnection Polaczenie
        {
            get { return polaczenie; }
        }
        #endregion

        #region Metody Statyczne
        /// <summary>
        /// Otwiera połączenie. Zmienne użytkownika (@nazwa) wymagają w connectionString "Allow User Variables=true"
        /// </summary>
        /// <param name="connectionString">Ustawienia połączenia</param>
        public static void Otworz(string connectionString)
        {
            polaczenie = new MySQLConnection(connectionString);
            polaczenie.Open();
        }
        /// <summary>
        /// Wykonuje zapytanie z parametrem @id i ustawia reader na pierwszym wierszu wyniku
        /// </summary>
        /// <param name="sql">Zapytanie SELECT z parametrem @id</param>
        /// <param name="id">Wartość parametru @id</param>
        /// <returns>Zwraca reader ustawiony na wierszu; rzuca wyjątek, gdy wiersza nie ma</returns>
        public static MySQLDataReader Czytaj(string sql, long id)
        {
            MySQLCommand polecenie = new MySQLCommand(sql, polaczenie);
            polecenie.AddParameter("@id", id);
            MySQLDataReader reader = polecenie.ExecuteReader();
            if (reader.Read())
                return reader;
            reader.Dispose();
            throw new Exception("BazaDanych: Nie znaleziono wiersza o id " + id.ToString());
        }
        /// <summary>
        /// Wykonuje zapytania zestawu, w kolejności ich dodania, na otwartym połączeniu
        /// </summary>
        /// <param name="queries">Zestaw zapytań</param>
        public static void Wykonaj(Queries queries)
        {
            foreach (string zapytanie in queries.Zapytania)
                new MySQLCommand(zapytanie, polaczenie).ExecuteNonQuery();
        }
        #endregion
    }
}
