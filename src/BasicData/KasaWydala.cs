/*
 * Groups a cash-desk issue record with its client and its service provider into one object. Save
 * gathers the database queries of the record and the client into one batch. Create loads the
 * record by id and then loads the client that the record points to. The service provider is held
 * here, but neither Save nor Create reads or writes it.
 */
using System;
using System.Collections.Generic;
using AKT3.Classes.DataBase;
using AKT3.Classes.BasicData;
using AKT3.DataBase;

namespace AKT3.Classes.BasicData
{
    /// <summary>
    /// Klasa reprezentuj¹ca wydane dowody przez kas miêdzy innymi dane wydane dowody, klienta u którego zosta³ wydany dowód oraz us³ugodawca dla którego za³atwiana by³a czynnoœæ
    /// </summary>
    public class KasaWydala
    {
        #region Pola
        private AKT3.Classes.DataBase.KasaWydala dane;
        private AKT3.Classes.DataBase.KlientKasa klient;

        /// <summary>
        /// Stays null after the default constructor and after Create. It is set only through the
        /// property or the three-argument constructor.
        /// </summary>
        private AKT3.Classes.DataBase.Uslugodawca uslugodawca;
        #endregion

        #region Metody DostÍpu
        public AKT3.Classes.DataBase.KasaWydala Dane
        {
            get { return dane; }
            set { dane = value; }
        }
        public AKT3.Classes.DataBase.KlientKasa Klient
        {
            get { return klient; }
            set { klient = value; }
        }
        public AKT3.Classes.DataBase.Uslugodawca Uslugodawca
        {
            get { return uslugodawca; }
            set { uslugodawca = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Starts with blank record and client objects, so Save and Create can use them without a
        /// null check. The service provider starts as null.
        /// </summary>
        public KasaWydala()
            : this(new AKT3.Classes.DataBase.KasaWydala(), new AKT3.Classes.DataBase.KlientKasa(), null)
        { }
        public KasaWydala(AKT3.Classes.DataBase.KasaWydala dane, AKT3.Classes.DataBase.KlientKasa klient, AKT3.Classes.DataBase.Uslugodawca uslugodawca)
        {
            this.dane = dane;
            this.klient = klient;
            this.uslugodawca = uslugodawca;
        }
        #endregion

        #region Metody Bazodanowe (INSERT, UPDATE, SELECT)
        /// <summary>
        /// Zapisuje dane wydanego dowodu w bazie danych
        /// </summary>
        public Queries Save(OstatnieId last)
        {
            try
            {
                Queries queries = new Queries();

                // The record's queries go first in the batch and the client's follow. Both Save
                // calls must succeed, or nothing is returned.
                queries.AddRange(dane.Save());
                queries.AddRange(klient.Save(last));
                return queries;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Metody Statyczne
        /// <summary>
        /// Tworzy klase wydanego dowodu na podstawie jej id
        /// </summary>
        /// <param name="id">Id wydanego dowodu</param>
        /// <returns>Zwraca poprawnie utworzona klasê</returns>
        public static KasaWydala Create(long id)
        {
            try
            {
                KasaWydala klasa = new KasaWydala();

                klasa.Dane = AKT3.Classes.DataBase.KasaWydala.Create(id);
                // An IdKlienta of 0 skips the client lookup. Klient then keeps the blank object
                // from the default constructor, not null.
                if (klasa.Dane.IdKlienta != 0)
                    klasa.Klient = AKT3.Classes.DataBase.KlientKasa.Create(klasa.Dane.IdKlienta);

                return klasa;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
