using System;
using MySQLDriverCS;
using AKT3.DataBase;

namespace AKT3.Classes.DataBase
{
    /// <summary>
    /// Wiersz tabeli kasa_wydala: dowód wydany przez kasę i id klienta, u którego go wydano
    /// </summary>
    public sealed class KasaWydala
    {
        #region Pola
        private long id;
        private long idKlienta;
        #endregion

        #region Metody Dostępu
        /// <summary>
        /// Pobiera wartość identyfikacyjną dowodu
        /// </summary>
        public long IdDowodu
        {
            get { return id; }
        }
        /// <summary>
        /// Pobiera id klienta; 0 gdy dowód nie ma klienta
        /// </summary>
        public long IdKlienta
        {
            get { return idKlienta; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public KasaWydala()
            : this(0, 0)
        { }
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="id">Id dowodu</param>
        /// <param name="idKlienta">Id klienta</param>
        public KasaWydala(long id, long idKlienta)
        {
            this.id = id;
            this.idKlienta = idKlienta;
        }
        #endregion

        #region Metody
        /// <summary>
        /// Zapisuje nowy dowód bez klienta; id_klienta ustawiają zapytania klienta wykonane po nim
        /// </summary>
        public Queries Save()
        {
            return new Queries("INSERT INTO kasa_wydala () VALUES ()");
        }
        #endregion

        #region Metody Statyczne
        /// <summary>
        /// Tworzy klasę na podstawie wiersza o podanym id
        /// </summary>
        /// <param name="id">Id dowodu</param>
        /// <returns>Zwraca prawidłowo utworzoną klasę</returns>
        public static KasaWydala Create(long id)
        {
            using (MySQLDataReader reader = BazaDanych.Czytaj("SELECT id_dowodu, id_klienta FROM kasa_wydala WHERE id_dowodu = @id", id))
                return new KasaWydala(Convert.ToInt64(reader["id_dowodu"].ToString()), Convert.ToInt64(reader["id_klienta"].ToString()));
        }
        #endregion
    }
}
