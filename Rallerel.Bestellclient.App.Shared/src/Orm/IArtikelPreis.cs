using System;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Ein Preis eines Artikels, gültig ab einem Datum.
    /// </summary>
    public interface IArtikelPreis
    {
        /// <summary>Datum, ab dem der Preis gilt</summary>
        DateTime GueltigAb { get; }
        /// <summary>Einkaufspreis</summary>
        decimal Einkaufspreis { get; }
    }
}
