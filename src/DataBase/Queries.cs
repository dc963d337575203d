using System;
using System.Collections.Generic;

namespace AKT3.DataBase
{
    /// <summary>
    /// Zestaw zapytań SQL wykonywanych w kolejności ich dodania
    /// </summary>
    public class Queries
    {
        #region Pola
        private List<string> zapytania;
        #endregion

        #region Metody Dostępu
        /// <summary>
        /// Pobiera zapytania w kolejności ich dodania
        /// </summary>
        public IList<string> Zapytania
        {
            get { return zapytania.AsReadOnly(); }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor domyślny, tworzy pusty zestaw
        /// </summary>
        public Queries()
        {
            zapytania = new List<string>();
        }
        /// <summary>
        /// Konstruktor z jednym zapytaniem
        /// </summary>
        /// <param name="zapytanie">Zapytanie SQL</param>
        public Queries(string zapytanie)
            : this()
        {
            zapytania.Add(zapytanie);
        }
        #endregion

        #region Metody
        /// <summary>
        /// Dodaje na koniec zapytania innego zestawu
        /// </summary>
        /// <param name="queries">Dodawany zestaw</param>
        public void AddRange(Queries queries)
        {
            zapytania.AddRange(queries.zapytania);
        }
        #endregion
    }
}
