using System;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Stand einer Bestellposition beim Lieferanten (offene Bestellung oder gelieferte Ware).
    /// Die Namen sind die FieldNames der Spalten im BestellungenBrowser.
    /// </summary>
    public interface IOrderState
    {
        int ArtikelId { get; }
        /// <summary>Bestellte Menge; wird nach einer Mengenänderung gesetzt</summary>
        int Bestellmenge { get; set; }
        int AuftragsNummer { get; }
        int KundenId { get; }
        int FilialId { get; }
        string Bezeichnung { get; }
        DateTime? Bestellschluss { get; }
        double EinzelPreis { get; }
        double GesamtPreis { get; }
        double Rabatt { get; }
        DateTime Bestelldatum { get; }
        DateTime? Lieferdatum { get; }
        int Liefermenge { get; }
        string LieferscheinNummer { get; }
        string RechnungsNummer { get; }
        string Lieferanschrift { get; }
        int WarengruppenId { get; }
        int GenreId { get; }
        int LabelId { get; }
        string Barcode { get; }
        DateTime? VeröffentlichungsDatum { get; }
        /// <summary>Eigene Kennung der Filiale (aus den lokalen Kundendaten)</summary>
        string EigeneFilialKennung { get; }
        /// <summary>Eigene Bezeichnung der Filiale (aus den lokalen Kundendaten)</summary>
        string EigeneFilialbezeichnung { get; }
    }
}
