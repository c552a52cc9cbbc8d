using System.Collections.Generic;

namespace Rallerel.Bestellclient.Controls
{
    /// <summary>
    /// Auswahl von Einträgen aus einer Liste, z.B. der Filialen einer Bestellung.
    /// </summary>
    public interface IEntrySelection<T>
    {
        /// <summary>
        /// Beim Setzen die angebotenen Einträge, beim Lesen die ausgewählten.
        /// </summary>
        List<T> Entries { get; set; }
    }
}
