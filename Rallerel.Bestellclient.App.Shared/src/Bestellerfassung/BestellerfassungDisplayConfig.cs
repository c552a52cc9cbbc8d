/*
 * Builds display captions for articles and branch records by filling user-configured format
 * strings, whose placeholders are property names in upper case wrapped in percent signs (for
 * example %TITEL%). The current formats are read from UserSettings.CurrentUserSettings on every
 * call, so a changed setting takes effect at the next call. Each display method walks the public
 * properties of the interface type by reflection and replaces matching tokens one property at a
 * time. The line-count properties split the same format strings, so they agree with the captions
 * the display methods produce. GetObjectParams lists property names in the same upper-case form
 * the tokens use.
 */
using System;
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.Orm;
using System.Reflection;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    public static class BestellerfassungDisplayConfig
    {
        /// <summary>
        /// The \r\n line break makes this a two-line caption, so ArtikelTextLineCount returns 2 for
        /// it; the lone % after %RABATT% stays as a literal percent sign because no property name
        /// follows it.
        /// </summary>
        public static string DefaultArtikelDisplayFormat = "%ARTIKELNUMMER% (Preis: %NETTOEINKAUFSPREIS% € Rabatt: %RABATT% %)\r\n%TITEL%";
        public static string DefaultFilialDisplayFormat = "Knr.:%KUNDENID% FilialNr.:%FILIALID%\r\n%BEZEICHNUNG%, %ORT%"; 

        // Anzahl der Text-Zeilen in einem Artikel
        public static int ArtikelTextLineCount
        {
            get
            {
                string s = UserSettings.CurrentUserSettings.ArtikelCaptionFormatString;
                // Splitting on '\r' counts CRLF lines: "a\r\nb" gives 2 entries, an empty string
                // gives 1, and text broken only with '\n' also counts as 1.
                string[] lines = s.Split('\r');
                return lines.Length;
            }
        }

        /// <summary>
        /// Liefert einen formatierten Anzeige-Text für Artikel
        /// </summary>
        /// <param name="artikel"></param>
        /// <returns></returns>
        public static string GetArtikelDisplayText(IArtikel artikel)
        {
            // Tokens that match no property of IArtikel are never replaced and appear literally in
            // the result.
            string resultText = UserSettings.CurrentUserSettings.ArtikelCaptionFormatString;

            Type artikelType = typeof(IArtikel);
            // GetProperties on an interface type returns only the properties that interface
            // declares itself, not those of interfaces it inherits, so tokens for inherited
            // members stay unreplaced.
            foreach (PropertyInfo prop in artikelType.GetProperties())
            {
                try
                {
                    // DateTime values are shown as short dates in the current culture, and all
                    // other values through ToString; a null value makes GetType throw, which the
                    // catch below handles.
                    if (prop.GetValue(artikel, null).GetType() == typeof(DateTime))
                        resultText = resultText.Replace(string.Format("%{0}%", prop.Name.ToUpper()), ((DateTime)prop.GetValue(artikel, null)).ToShortDateString());
                    else
                        resultText = resultText.Replace(string.Format("%{0}%", prop.Name.ToUpper()), prop.GetValue(artikel, null).ToString());
                }
                catch 
                {
                    // A null value or a throwing getter removes the token, so with a null Titel
                    // the default format's second line becomes empty.
                    resultText = resultText.Replace(string.Format("%{0}%", prop.Name.ToUpper()), "");
                }
            }

            return resultText;
        }

        // Anzahl der Text-Zeilen in einer Filiale
        public static int FilialTextLineCount
        {
            get
            {
                // Same line counting as ArtikelTextLineCount, applied to the branch caption
                // format.
                string s = UserSettings.CurrentUserSettings.FilialCaptionFormatString;
                string[] lines = s.Split('\r');
                return lines.Length;
            }
        }
        /// <summary>
        /// Liefert einen formatierten Anzeige-Text für Filialen
        /// </summary>
        /// <param name="filiale"></param>
        /// <returns></returns>
        public static string GetFilialDisplayText(IKundendaten filiale)
        {
            // Same substitution as GetArtikelDisplayText, driven by the properties declared on
            // IKundendaten.
            string resultText = UserSettings.CurrentUserSettings.FilialCaptionFormatString;

            Type fType = typeof(IKundendaten);
            foreach (PropertyInfo prop in fType.GetProperties())
            {
                try
                {
                    if (prop.GetValue(filiale, null).GetType() == typeof(DateTime))
                        resultText = resultText.Replace(string.Format("%{0}%", prop.Name.ToUpper()), ((DateTime)prop.GetValue(filiale, null)).ToShortDateString());
                    else
                        resultText = resultText.Replace(string.Format("%{0}%", prop.Name.ToUpper()), prop.GetValue(filiale, null).ToString());
                }
                catch
                {
                    resultText = resultText.Replace(string.Format("%{0}%", prop.Name.ToUpper()), "");
                }
            }

            return resultText;
        }

        /// <summary>
        /// Listet die Eigenschaften des übergebenen Objekttyps
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="toUpper">True, wenn die Namen mit Großbuchstaben zurück gegeben werden sollen.</param>
        /// <returns></returns>
        public static List<string> GetObjectParams<T>(bool toUpper)
        {
            // Names come in reflection order; with toUpper true, wrapping one in percent signs
            // gives exactly the token the display methods replace.
            List<string> result = new List<string>();
            Type artikelType = typeof(T);
            foreach (PropertyInfo prop in artikelType.GetProperties())
            {
                if(toUpper)
                    result.Add(prop.Name.ToUpper());
                else
                    result.Add(prop.Name);
            }
            return result;

        }

    }
}
