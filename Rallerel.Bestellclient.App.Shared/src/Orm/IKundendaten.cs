namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Eine Kunden-/Filialadresse. Die eigenen Angaben (Nummer, Kennung, Aufwandskonto) pflegt der
    /// Anwender lokal (siehe IKundendatenListHelper).
    /// </summary>
    public interface IKundendaten
    {
        /// <summary>Kundennummer</summary>
        int KundenId { get; }
        /// <summary>Filialnummer</summary>
        int FilialId { get; }
        /// <summary>Anzeigename der Filiale</summary>
        string Bezeichnung { get; }
        /// <summary>Name</summary>
        string Name { get; }
        /// <summary>Straße</summary>
        string Strasse { get; }
        /// <summary>Postleitzahl</summary>
        string Plz { get; }
        /// <summary>Ort</summary>
        string Ort { get; }
        /// <summary>Land</summary>
        string Land { get; }
        /// <summary>Eigene Filialnummer des Anwenders</summary>
        string EigeneNummer { get; set; }
        /// <summary>Eigene Kennung des Anwenders</summary>
        string EigeneKennung { get; set; }
        /// <summary>Aufwandskonto für die DATEV-Buchung</summary>
        string Aufwandskonto { get; set; }
    }
}
