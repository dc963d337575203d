using System;
using System.Reflection;
using System.Xml;
using AKT3.Classes.Attributes;

namespace AKT3.Classes.Configuration
{
    /// <summary>
    /// Klasa bazowa sekcji ustawień czytanych z pliku XML
    /// </summary>
    public abstract class ConfigurationBase
    {
        #region Metody
        /// <summary>
        /// Czyta sekcję ustawień, na której elemencie początkowym stoi reader
        /// </summary>
        /// <param name="reader">Reader ustawiony na elemencie sekcji</param>
        /// <returns>Zwraca ustawienia odczytane z sekcji</returns>
        public abstract ConfigurationBase ReadConfiguration(XmlTextReader reader);
        #endregion

        #region Metody Statyczne
        /// <summary>
        /// Ustawia właściwość obiektu target, której atrybut Configuration nosi nazwę name, wartością bieżącego elementu.
        /// Reader zostaje na znaczniku końcowym tego elementu. Nazwa, której nie nosi żadna właściwość, niczego nie zmienia
        /// </summary>
        /// <param name="name">Nazwa elementu XML</param>
        /// <param name="reader">Reader ustawiony na elemencie</param>
        /// <param name="target">Ustawienia, w których zapisywana jest wartość</param>
        protected static void SetParameter(string name, XmlTextReader reader, ConfigurationBase target)
        {
            foreach (PropertyInfo wlasciwosc in target.GetType().GetProperties())
            {
                ConfigurationAttribute atrybut = (ConfigurationAttribute)Attribute.GetCustomAttribute(wlasciwosc, typeof(ConfigurationAttribute));
                if (atrybut == null || atrybut.Nazwa != name)
                    continue;

                // ReadString stops on the element's end tag, so the caller's next Read moves to the next option.
                string wartosc = reader.ReadString();
                switch (atrybut.TypElementu)
                {
                    case ConfigurationAttribute.ElementType.Boolean:
                        wlasciwosc.SetValue(target, Convert.ToBoolean(wartosc));
                        break;
                    case ConfigurationAttribute.ElementType.LongNumeric:
                        wlasciwosc.SetValue(target, Convert.ToInt64(wartosc));
                        break;
                    default:
                        wlasciwosc.SetValue(target, wartosc);
                        break;
                }
                return;
            }
        }
        #endregion
    }
}
