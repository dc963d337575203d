using System;
using AKT3.Classes.Attributes;
using System.Xml;

namespace AKT3.Classes.Configuration.Repertorium
{
    /// <summary>
    /// Ustawienia dotycz¹ce zestawieñ
    /// </summary>
    public sealed class Zestawienia : ConfigurationBase
    {
        #region Pola
        private bool sd;
        private bool pcc;
        private bool sdpcc;
        private bool ug;
        private bool os;

        /// <summary>
        /// The remembered court id only has meaning while this flag is on; otherwise the OS report
        /// does not keep the last court.
        /// </summary>
        private bool pamSad;
        private long idPamSad;

        private bool tylkoKWwOS;
        private bool odkw;
        private bool giif;
        private bool sortuj;
        private bool sprawdz;
        private bool ugJakWyzej;
        private bool ostrzegaj;

        private string folderXls;
        private string szablonZestSdXls;
        private string szablonZestGrupSd;
        private string szablonZestPccXls;
        private string szablonZestGrupPcc;
        private string szablonZestOsXls;

        /// <summary>
        /// In the default settings a collector id of 0 stands for no default collector.
        /// </summary>
        private long idDefPoborcaSD;
        private long idDefPoborcaPCC;
        private long idDefPoborcaUG;
        private long idDefPoborcaOS;
        private long idDefPoborcaODKW;
        #endregion

        #region Wlasciwosci
        /// <summary>
        /// Okreœla czy w zestawieniu SD czynnosci maj¹ byc wpisywane w wersji krótkiej
        /// </summary>
        [Attributes.Configuration("KrotkaTrescSD", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool KrotkaTrescSD
        {
            get { return sd; }
            set { sd = value; }
        }
        /// <summary>
        /// Okreœla czy w zestawieniu PCC czynnosci maj¹ byc wpisywane w wersji krótkiej
        /// </summary>
        [Attributes.Configuration("KrotkaTrescPCC", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool KrotkaTrescPCC
        {
            get { return pcc; }
            set { pcc = value; }
        }
        /// <summary>
        /// Okreœla czy w zestawieniu SD i PCC czynnoœci maj¹ byc wpisywane w wersji krótkiej
        /// </summary>
        [Attributes.Configuration("KrotkaTrescSDPCC", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool KrotkaTrescSDPCC
        {
            get { return sdpcc; }
            set { sdpcc = value; }
        }
        /// <summary>
        /// Okreœla czy w zestawieniu do UG czynnosci maj¹ byc wpisywane w wersji krótkiej
        /// </summary>
        [Attributes.Configuration("KrotkaTrescUG", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool KrotkaTrescUG
        {
            get { return ug; }
            set { ug = value; }
        }
        /// <summary>
        /// Okreœla czy w zestawieniu do OS czynnosci maj¹ byc wpisywane w wersji krótkiej
        /// </summary>
        [Attributes.Configuration("KrotkaTrescOS", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool KrotkaTrescOS
        {
            get { return os; }
            set { os = value; }
        }
        /// <summary>
        /// Okreœla czy nale¿y zapamiêtywaæ ostatnio wybrany S¹d w zestawieniu OS
        /// </summary>
        [Attributes.Configuration("PamietajSad", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool PamietajSad
        {
            get { return pamSad; }
            set { pamSad = value; }
        }
        /// <summary>
        /// Okreœla id ostatnio wybranego S¹du w zestawieniu OS
        /// </summary>
        [Attributes.Configuration("IdPamietanySad", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.LongNumeric)]
        public long IdPamietanySad
        {
            get { return idPamSad; }
            set { idPamSad = value; }
        }

        /// <summary>
        /// Okreœla id domyœlnego pobieracza SD
        /// </summary>
        [Attributes.Configuration("IdDefPoborcaSD", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.LongNumeric)]
        public long IdDefPoborcaSD
        {
            get { return idDefPoborcaSD; }
            set { idDefPoborcaSD = value; }
        }
        /// <summary>
        /// Okreœla id domyœlnego pobieracza PCC
        /// </summary>
        [Attributes.Configuration("IdDefPoborcaPCC", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.LongNumeric)]
        public long IdDefPoborcaPCC
        {
            get { return idDefPoborcaPCC; }
            set { idDefPoborcaPCC = value; }
        }
        /// <summary>
        /// Okreœla id domyœlnego pobieracza UG
        /// </summary>
        [Attributes.Configuration("IdDefPoborcaUG", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.LongNumeric)]
        public long IdDefPoborcaUG
        {
            get { return idDefPoborcaUG; }
            set { idDefPoborcaUG = value; }
        }
        /// <summary>
        /// Okreœla id domyœlnego pobieracza OS
        /// </summary>
        [Attributes.Configuration("IdDefPoborcaOS", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.LongNumeric)]
        public long IdDefPoborcaOS
        {
            get { return idDefPoborcaOS; }
            set { idDefPoborcaOS = value; }
        }
        /// <summary>
        /// Okreœla id domyœlnego pobieracza ODKW
        /// </summary>
        [Attributes.Configuration("IdDefPoborcaODKW", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.LongNumeric)]
        public long IdDefPoborcaODKW
        {
            get { return idDefPoborcaODKW; }
            set { idDefPoborcaODKW = value; }
        }

        /// <summary>
        /// Okreœla czy w zestawieniu do OS umieszczane s¹ tylko ksiêgi wieczyste
        /// </summary>
        [Attributes.Configuration("TylkoKsiegaWieczystaWOS", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool TylkoKsiegaWieczystaWOS
        {
            get { return tylkoKWwOS; }
            set
            {
                tylkoKWwOS = value;
            }
        }
        /// <summary>
        /// Okreœla czy w zestawieniu ODKW czynnosci maj¹ byc wpisywane w wersji krótkiej
        /// </summary>
        [Attributes.Configuration("KrotkaTrescODKW", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool KrotkaTrescODKW
        {
            get { return odkw; }
            set { odkw = value; }
        }
        /// <summary>
        /// Okreœla czy w zestawieniu GIIF czynnosci maj¹ byc wpisywane w wersji krótkiej
        /// </summary>
        [Attributes.Configuration("KrotkaTrescGIIF", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool KrotkaTrescGIIF
        {
            get { return giif; }
            set { giif = value; }
        }
        /// <summary>
        /// Okreœla czy w zestawieniu MsNot24 nale¿y do raportu przypisaæ numer statystyczny czynnoœci
        /// </summary>
        [Attributes.Configuration("SortujMsNotAlfabetycznie", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool SortujMsNotAlfabetycznie
        {
            // The property name mentions alphabetical sorting, but the summary above speaks of
            // assigning statistical numbers. The XML element name is what ties the stored value to
            // this property.
            get { return sortuj; }
            set { sortuj = value; }
        }
        /// <summary>
        /// Okreœla czy wykonuj¹c przypisanie numerów statystycznych w programie nale¿y zamieniaæ równie¿ dane w numerach statystycznych
        /// </summary>
        [Attributes.Configuration("SprawdzNumeryStatystyczne", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool SprawdzNumeryStatystyczne
        {
            get { return sprawdz; }
            set { sprawdz = value; }
        }
        /// <summary>
        /// Okreœla czy indywidualne czynnoœci maja korzystaæ z ustawieñ globalnych w wersji krótkiej czynnoœci UG
        /// </summary>
        [Attributes.Configuration("WylaczJakWyzejWZestawieniuDoUG", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool WylaczJakWyzejWUG
        {
            // A true value switches off "jak wyżej" in the UG report, as the ToString label shows.
            // The property name and the XML name differ, and the XML name is the one that is
            // stored.
            get { return ugJakWyzej; }
            set { ugJakWyzej = value; }
        }
        /// <summary>
        /// Okreœla czy system ma ostrzegaæ i podowywaæ przy generowaniu deklaracji, ¿e nie wpisano wszystkich potrzebnych danych
        /// </summary>
        [Attributes.Configuration("OstrzegajBrakDanychDoDeklaracji", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Boolean)]
        public bool OstrzegajBrakDanychDoDeklaracji
        {
            get { return ostrzegaj; }
            set { ostrzegaj = value; }
        }
        /// <summary>
        /// Okreœla folder, w którym bêd¹ umieszczane zestawienia xls
        /// </summary>
        [Attributes.Configuration("FolderPlikowXls", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Character)]
        public string FolderPlikowXls
        {
            get { return folderXls; }
            set { folderXls = value; }
        }
        /// <summary>
        /// Okreœla domyœlny szablon zestawienia SD
        /// </summary>
        [Attributes.Configuration("SzablonZestSdXls", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Character)]
        public string SzablonZestSdXls
        {
            get { return szablonZestSdXls; }
            set { szablonZestSdXls = value; }
        }
        /// <summary>
        /// Okreœla domyœlny szablon zestawienia SD dla jednej grupy
        /// </summary>
        [Attributes.Configuration("SzablonZestGrupSd", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Character)]
        public string SzablonZestGrupSd
        {
            get { return szablonZestGrupSd; }
            set { szablonZestGrupSd = value; }
        }
        /// <summary>
        /// Okreœla domyœlny szablon zestawienia PCC
        /// </summary>
        [Attributes.Configuration("SzablonZestPccXls", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Character)]
        public string SzablonZestPccXls
        {
            get { return szablonZestPccXls; }
            set { szablonZestPccXls = value; }
        }
        /// <summary>
        /// Okreœla domyœlny szablon zestawienia PCC dla jednej grupy
        /// </summary>
        [Attributes.Configuration("SzablonZestGrupPcc", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Character)]
        public string SzablonZestGrupPcc
        {
            get { return szablonZestGrupPcc; }
            set { szablonZestGrupPcc = value; }
        }
        /// <summary>
        /// Okreœla domyœlny szablon zestawienia OS
        /// </summary>
        [Attributes.Configuration("SzablonZestOsXls", Attributes.ConfigurationAttribute.ConfigurationType.Element, Attributes.ConfigurationAttribute.ElementType.Character)]
        public string SzablonZestOsXls
        {
            get { return szablonZestOsXls; }
            set { szablonZestOsXls = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor domyœlny
        /// </summary>
        public Zestawienia()
            : this(true, true, true, true, true, true, 0, 0, 0, 0, 0, 0, true, true, true, true, true, true, true, "C:\\akt_win\\akt3\\zestawienia", "", "", "", "", "")
        { }
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        public Zestawienia(bool sd, bool pcc, bool sdpcc, bool ug, bool os, bool pamSad, long idPamSad,
            long idDefPoborcaODKW, long idDefPoborcaOS, long idDefPoborcaPCC, long idDefPoborcaSD, long idDefPoborcaUG,
            bool tylkoKWwOS, bool odkw, bool giif, bool sortuj, bool sprawdz, bool jakWyzej, bool ostrzegaj,
            string folderXls, string szablonZestSdXls, string szablonZestPccXls, string szablonZestOsXls,
            string szablonZestGrupPcc, string szablonZestGrupSd)
        {
            this.sd = sd;
            this.pcc = pcc;
            this.sdpcc = sdpcc;
            this.ug = ug;
            this.os = os;
            this.pamSad = pamSad;
            this.idPamSad = idPamSad;
            this.idDefPoborcaODKW = idDefPoborcaODKW;
            this.idDefPoborcaOS = idDefPoborcaOS;
            this.idDefPoborcaPCC = idDefPoborcaPCC;
            this.idDefPoborcaSD = idDefPoborcaSD;
            this.idDefPoborcaUG = idDefPoborcaUG;
            this.tylkoKWwOS = tylkoKWwOS;
            this.odkw = odkw;
            this.giif = giif;
            this.sortuj = sortuj;
            this.sprawdz = sprawdz;
            this.ugJakWyzej = jakWyzej;
            this.ostrzegaj = ostrzegaj;
            this.folderXls = folderXls;
            this.szablonZestSdXls = szablonZestSdXls;
            this.szablonZestPccXls = szablonZestPccXls;
            this.szablonZestOsXls = szablonZestOsXls;
            this.szablonZestGrupPcc = szablonZestGrupPcc;
            this.szablonZestGrupSd = szablonZestGrupSd;
        }
        #endregion

        #region Metody
        /// <summary>
        /// This lists only some of the options. The collector ids and the template paths do not
        /// appear in the output.
        /// </summary>
        public override string ToString()
        {
            return "Zestawienia:\n\nKrótka treść czynności w zestawieniu SD1: " + sd.ToString()
                + "\nKrótka treść czynności w zestawieniu PCC2: " + pcc.ToString()
                + "\nKrótka treść czynności w zestawieniu SD1 i PCC2: " + sdpcc.ToString()
                + "\nKrótka treść czynności w zestawieniu UG: " + ug.ToString()
                + "\nKrótka treść czynności w zestawieniu OS: " + os.ToString()
                + "\nPamiętaj ostatni sąd dla OS: " + pamSad.ToString()
                + "\nID pamiętanego sądu dla zestawienia OS: " + idPamSad.ToString()
                + "\nKrótka treść czynności w zestawieniu ODKW: " + odkw.ToString()
                + "\nKrótka treść czynności w zestawieniu GIIF: " + giif.ToString()
                + "\nSortuj zestawienie MsNot24 alfabetycznie: " + sortuj.ToString()
                + "\nSprawdź nadanie numerów statystycznych czynnościom notarialnym: " + sprawdz.ToString()
                + "\nWyłącz 'jak wyżej' w zestawieniu do UG: " + ugJakWyzej.ToString()
                + "\nOstrzegaj o braku danych do deklaracji:" + ostrzegaj.ToString()
                + "\nFolder zestawień xls: " + folderXls;
        }
        public override ConfigurationBase ReadConfiguration(XmlTextReader reader)
        {
            // Every parse starts from the default constructor, so options that are absent from the
            // XML keep their defaults: short texts and the other flags on, collector and court ids
            // 0, and the xls folder set to the fixed path.
            Zestawienia ustawienia = new Zestawienia();
            // The loop reads the sibling elements of this section and stops at the first end tag.
            // It relies on each option being a flat element that SetParameter fully consumes, so
            // that the next end tag reached is the section's own closing tag.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement)
                    break;

                // SetParameter matches reader.Name against the names in the Configuration
                // attributes on the properties. Renaming an attribute string breaks the link to
                // settings files that were already saved.
                SetParameter(reader.Name, reader, ustawienia);
            }

            return ustawienia;
        }
        #endregion

    }
}
