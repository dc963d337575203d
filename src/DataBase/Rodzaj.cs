using System;
using MySQLDriverCS;
using AKT3.DataBase;
using AKT3.Classes.BasicData;

namespace AKT3.Classes.DataBase
{
    /// <summary>
    /// Klasa reprezentuj¹ca rodzaj czynnoœci notarialnej
    /// </summary>
    public sealed class Rodzaj : IComparable
    {
        #region Pola
        private long id;
        private long numer;
        private string nazwa;
        private StatusRodzaju.Typ status;
        private bool nadrzedny;
        #endregion

        #region Metody DostÍpu
        /// <summary>
        /// Pobiera wartoœæ identyfikacyjn¹ rodzaju
        /// </summary>
        public long IdRodzaju
        {
            get { return id; }
        }
        /// <summary>
        /// Pobiera lub ustawia wartoœæ numeru rodzaju
        /// </summary>
        public long Numer
        {
            get { return numer; }
            set { numer = value; }
        }
        /// <summary>
        /// Pobiera lub ustawia wartoœæ nazwy rodzaju
        /// </summary>
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }
        /// <summary>
        /// Pobiera lub ustawia wartoœæ statusu rodzaju
        /// </summary>
        public StatusRodzaju.Typ Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Pobiera lub ustawia wartoœæ informuj¹c¹ czy rodzaj jest rodzajem nadrzêdnym
        /// </summary>
        public bool CzyNadrzedny
        {
            get { return nadrzedny; }
            set { nadrzedny = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor domyœlny
        /// </summary>
        public Rodzaj()
            : this(0, 0, "", StatusRodzaju.Typ.SPECJALNY, false)
        { }
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="id">Id rodzaju</param>
        /// <param name="numer">Numer rodzaju</param>
        /// <param name="nazwa">Nazwa rodzaju</param>
        /// <param name="status">Status rodzaju</param>
        /// <param name="nadrzedny">Czy rodzaj jest nadrzêdny</param>
        public Rodzaj(long id, long numer, string nazwa, StatusRodzaju.Typ status, bool nadrzedny)
        {
            this.id = id;
            this.numer = numer;
            this.nazwa = nazwa;
            this.status = status;
            this.nadrzedny = nadrzedny;
        }
        /// <summary>
        /// Konstruktor kopiuj¹cy
        /// </summary>
        /// <param name="rodzaj">Zmienna typu Rodzaj z której zostaan¹ pobrane wartoœci pol</param>
        public Rodzaj(Rodzaj rodzaj)
            : this(rodzaj.id, rodzaj.numer, rodzaj.nazwa, rodzaj.status, rodzaj.nadrzedny)
        { }
        #endregion

        #region Metody
        /// <summary>
        /// Implementuje metodê CompareTo z interfejsu IComparable i pozwala na sortowanie w tablicach
        /// </summary>
        /// <param name="obj">Obiekt Rodzaj</param>
        /// <returns>Zwraca 0 gdy id jest takie samo, liczbê ujemn¹ gdy id w klasie jest mniejsze od obiektu obj
        /// oraz liczbê dodatni¹ gdy id obiektu obj jest mniejsze od id klasy</returns>
        public int CompareTo(object obj)
        {
            if (obj == null) throw new Exception("Rodzaj: Nie zainicjowana zmienna 'obj'");
            if (!(obj is Rodzaj)) throw new Exception("Rodzaj: Zmienna 'obj' nie jest typu 'Rodzaj'");

            Rodzaj r = (Rodzaj)obj;

            // Ordering uses only the id, so two kinds with equal ids sort as equal, whatever their
            // numbers or names.
            if (this.id == r.id) return 0;
            else if (this.id < r.id) return -1;
            else return 1;
        }

        /// <summary>
        /// Sprawdza czy dwa obiekty s¹ sobie równe. Obiekt równy to obiekt posiadaj¹cy takie samo id oraz wiêksze od zera
        /// lub ten sam obiekt
        /// </summary>
        /// <param name="obj">Klasa typu Rodzaj</param>
        /// <returns>Zwraca wartoœæ true, gdy obiekty s¹ równe, w przeciwnym przypadku false</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is Rodzaj)) return false;
            if (Object.ReferenceEquals(this, obj)) return true;

            Rodzaj r = (Rodzaj)obj;

            // A kind with id 0 is equal only to itself. Unsaved objects therefore never match
            // one another.
            if ((this.id == r.id) && this.id != 0) return true;
            else return false;
        }
        public override int GetHashCode()
        {
            try
            {
                // If the id does not fit in an int, the hash falls back to 0, which is still
                // consistent with Equals.
                return Convert.ToInt32(this.id);
            }
            catch { return 0; }
        }

        /// <summary>
        /// Przeci¹¿ony operator '=='
        /// </summary>
        /// <param name="a">Zmienna Rodzaj dla której wykonywany jest operator</param>
        /// <param name="b">Zmienna Rodzaj z któr¹ porównywany jest parametr 'a'</param>
        /// <returns>Zwraca true gdy wartoœci obiektów s¹ nastêpuj¹ce: a.id == b.id != 0</returns>
        /// <remarks>Dwie wartości null są równe</remarks>
        public static bool operator ==(Rodzaj a, Rodzaj b)
        {
            // Two nulls are equal. Equals answers false for a null 'b'.
            if ((object)a == null) return (object)b == null;
            return a.Equals(b);
        }
        /// <summary>
        /// Przeci¹¿ony operator '!='
        /// </summary>
        /// <param name="a">Zmienna Rodzaj dla której wykonywany jest operator</param>
        /// <param name="b">Zmienna Rodzaj z któr¹ porównywany jest parametr 'a'</param>
        /// <returns>Zwraca true gdy wartoœci obiektów s¹ nastêpuj¹ce: a.id != b.id</returns>
        public static bool operator !=(Rodzaj a, Rodzaj b)
        {
            return !(a == b);
        }
        /// <summary>
        /// Metoda konwertuje wartoœæ klasy na postaæ string
        /// </summary>
        /// <returns>Zwraca zmienn¹, która zawiera numer i nazwê czynnoœci</returns>
        public override string ToString()
        {
            // Single-digit numbers get a leading zero so that list entries line up. For example, 5
            // gives "05 - name" and 12 gives "12 - name".
            if (numer.ToString().Length < 2)
                return "0" + numer.ToString() + " - " + nazwa;
            else
                return numer.ToString() + " - " + nazwa;
        }
        /// <summary>
        /// Metoda konwertuje wartoœæ klasy na postaæ string
        /// </summary>
        /// <param name="all">Gdy true to zwraca wszystkie pola przydzielone w klasie</param>
        /// <returns>Zwraca wartoœci pól w postaci string. W przypadku wartoœci false dzia³a jako wywo³anie ToString()</returns>
        public string ToString(bool all)
        {
            if (all)
                return "Dane rodzaju:\n\nId rodzaju: " + id.ToString()
                    + "\nNumer rodzaju: " + numer.ToString() + "\nNazwa rodzaju: "
                    + nazwa + "\nStatus rodzaju: " + status.ToString()
                    + "\nCzy nadrzędny: " + nadrzedny.ToString();
            else
                return ToString();
        }
        /// <summary>
        /// Metoda zapisuje dane w bazie danych.
        /// </summary>
        /// <param name="idCzynnosci">Id czynnoœci</param>
        public Queries Save(long idCzynnosci)
        {
            // Both ids must already come from the database, because the link row refers to them.
            // The empty first value is left for the table to fill.
            if (idCzynnosci <= 0) throw new Exception("Rodzaj: Id czynności nie zostało ustawione");
            if (id <= 0) throw new Exception("Rodzaj: Id rodzaju nie zostało ustawione");

            if (this.nadrzedny)
                return new Queries("INSERT INTO Powiazanie_czynnosc_rodzaj VALUES('','" + idCzynnosci.ToString() + "','" + id.ToString() + "','1')");
            else
                return new Queries("INSERT INTO Powiazanie_czynnosc_rodzaj VALUES('','" + idCzynnosci.ToString() + "','" + id.ToString() + "','0')");
        }
        #endregion

        #region Metody Statyczne
        /// <summary>
        /// Metoda tworzy i inicjuje klasê na podstawie danych otrzymanych z bazy danych
        /// </summary>
        /// <param name="reader">Otrzymane dane z bazy danych</param>
        /// <returns>Zwraca prawid³owo utworzon¹ klase</returns>
        public static Rodzaj Create(MySQLDataReader reader)
        {
            try
            {
                // The flag ends up true only when czy_nadrzedny parses to a non-zero integer. A
                // missing column or an unparsable value counts as not superior.
                bool nadrzedny = true;
                try
                {
                    int czyNadrzedny = Convert.ToInt32(reader["czy_nadrzedny"].ToString());
                    if (czyNadrzedny == 0)
                        nadrzedny = false;
                }
                catch
                {
                    nadrzedny = false;
                }

                return new Rodzaj(Convert.ToInt64(reader["id_rodzaju"].ToString()), Convert.ToInt64(reader["numer"].ToString()), reader["nazwa"].ToString(), StatusRodzaju.Create(Convert.ToInt32(reader["status"].ToString())), nadrzedny);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
