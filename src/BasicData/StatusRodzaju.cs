using System;

namespace AKT3.Classes.BasicData
{
    /// <summary>
    /// Status rodzaju czynności notarialnej
    /// </summary>
    public sealed class StatusRodzaju
    {
        /// <summary>
        /// Wartości statusu, w bazie danych zapisywane jako liczba
        /// </summary>
        public enum Typ { SPECJALNY }

        #region Metody Statyczne
        /// <summary>
        /// Zamienia liczbę zapisaną w bazie danych na status
        /// </summary>
        /// <param name="status">Liczba z kolumny status</param>
        /// <returns>Zwraca status rodzaju</returns>
        public static Typ Create(int status)
        {
            return (Typ)status;
        }
        #endregion
    }
}
