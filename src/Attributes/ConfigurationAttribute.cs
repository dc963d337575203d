using System;

namespace AKT3.Classes.Attributes
{
    /// <summary>
    /// Atrybut wiążący właściwość ustawień z nazwą elementu w pliku XML oraz typem jego wartości
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConfigurationAttribute : Attribute
    {
        /// <summary>
        /// Rodzaj zapisu ustawienia w pliku XML
        /// </summary>
        public enum ConfigurationType { Element }
        /// <summary>
        /// Typ wartości zapisanej w elemencie
        /// </summary>
        public enum ElementType { Boolean, LongNumeric, Character }

        #region Pola
        private string nazwa;
        private ElementType typElementu;
        #endregion

        #region Metody Dostępu
        /// <summary>
        /// Pobiera nazwę elementu XML
        /// </summary>
        public string Nazwa
        {
            get { return nazwa; }
        }
        /// <summary>
        /// Pobiera typ wartości elementu
        /// </summary>
        public ElementType TypElementu
        {
            get { return typElementu; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor z parametrami. Jedynym rodzajem zapisu jest element, więc rodzaj nie jest przechowywany
        /// </summary>
        /// <param name="nazwa">Nazwa elementu XML</param>
        /// <param name="typ">Rodzaj zapisu ustawienia</param>
        /// <param name="typElementu">Typ wartości elementu</param>
        public ConfigurationAttribute(string nazwa, ConfigurationType typ, ElementType typElementu)
        {
            this.nazwa = nazwa;
            this.typElementu = typElementu;
        }
        #endregion
    }
}
