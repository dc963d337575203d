using System;
using MySQLDriverCS;
using AKT3.DataBase;

namespace AKT3.Classes.DataBase
{
    /// <summary>
    /// Wiersz tabeli klient_kasa: klient, u którego kasa wydała dowód
    /// </summary>
    public sealed class KlientKasa
    {
        #region Pola
        private long id;
        #endregion

        #region Metody Dostępu
        /// <summary>
        /// Pobiera wartość identyfikacyjną klienta
        /// </summary>
        public long IdKlienta
        {
            get { return id; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public KlientKasa()
            : this(0)
        { }
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="id">Id klienta</param>
        public KlientKasa(long id)
        {
            this.id = id;
        }
        #endregion

        #region Metody
        /// <summary>
        /// Zapisuje nowego klienta i wpisuje jego id do dowodu wstawionego tuż przed tymi zapytaniami
        /// </summary>
        /// <param name="last">Zmienna sesji, w której zapamiętywane jest id tego dowodu</param>
        public Queries Save(OstatnieId last)
        {
            Queries queries = new Queries("SET " + last.Nazwa + " = LAST_INSERT_ID()");

            queries.AddRange(new Queries("INSERT INTO klient_kasa () VALUES ()"));
            queries.AddRange(new Queries("UPDATE kasa_wydala SET id_klienta = LAST_INSERT_ID() WHERE id_dowodu = " + last.Nazwa));
            return queries;
        }
        #endregion

        #region Metody Statyczne
        /// <summary>
        /// Tworzy klasę na podstawie wiersza o podanym id
        /// </summary>
        /// <param name="id">Id klienta</param>
        /// <returns>Zwraca prawidłowo utworzoną klasę</returns>
        public static KlientKasa Create(long id)
        {
            using (MySQLDataReader reader = BazaDanych.Czytaj("SELECT id_klienta FROM klient_kasa WHERE id_klienta = @id", id))
                return new KlientKasa(Convert.ToInt64(reader["id_klienta"].ToString()));
        }
        #endregion
    }
}
