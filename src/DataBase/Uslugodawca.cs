using System;

namespace AKT3.Classes.DataBase
{
    /// <summary>
    /// Usługodawca, dla którego kasa załatwiała czynność. Nic go jeszcze nie wczytuje, więc dowód może go nie mieć (null)
    /// </summary>
    public sealed class Uslugodawca
    {
    }
}
