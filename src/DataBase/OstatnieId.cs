using System;

namespace AKT3.DataBase
{
    /// <summary>
    /// Nazwa zmiennej sesji bazy danych, w której zapisywane jest id wiersza wstawionego tuż przed (LAST_INSERT_ID())
    /// </summary>
    public class OstatnieId
    {
        #region Pola
        private string nazwa;
        #endregion

        #region Metody Dostępu
        /// <summary>
        /// Pobiera nazwę zmiennej sesji, razem ze znakiem '@'
        /// </summary>
        public string Nazwa
        {
            get { return "@" + nazwa; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="nazwa">Nazwa zmiennej sesji, bez znaku '@'</param>
        public OstatnieId(string nazwa)
        {
            this.nazwa = nazwa;
        }
        #endregion
    }
}
