using System;
using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Ein Artikel des Lieferanten. Die Artikelnummer ist zugleich die ArtikelId der Bestellpositionen.
    /// </summary>
    public interface IArtikel
    {
        /// <summary>Artikelnummer (Id beim Lieferanten)</summary>
        int Artikelnummer { get; }
        /// <summary>Titel des Artikels</summary>
        string Titel { get; }
        /// <summary>Bestellschluss, null wenn keiner besteht</summary>
        DateTime? Bestellschluss { get; }
        /// <summary>Veröffentlichungsdaten</summary>
        List<ArtikelVeröffentlichungsDatum> VeroeffentlichungsDatum { get; }
        /// <summary>Auslieferungsdatum</summary>
        DateTime? Auslieferungsdatum { get; }
        /// <summary>Einkaufspreis vor Rabatt</summary>
        decimal Einkaufspreis { get; }
        /// <summary>Empfohlener Verkaufspreis</summary>
        decimal EmpfohlenerVerkaufspreis { get; }
        /// <summary>Rabatt in Prozent</summary>
        double Rabatt { get; }
        /// <summary>Einkaufspreis abzüglich Rabatt</summary>
        decimal NettoEinkaufspreis { get; }
        /// <summary>Gibt an, ob ein Aktionspreis gilt</summary>
        bool IstAktionsPreis { get; }
        /// <summary>Gibt an, ob der Artikel lieferbar ist</summary>
        bool IstLieferbar { get; }
    }
}
