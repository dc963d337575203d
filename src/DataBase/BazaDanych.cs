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
