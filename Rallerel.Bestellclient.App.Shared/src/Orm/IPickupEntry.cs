namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Ein Eintrag einer Auswahlliste (Warengruppe, Label, Genre, System).
    /// </summary>
    public interface IPickupEntry
    {
        /// <summary>Id des Eintrags</summary>
        int Id { get; }
        /// <summary>Anzeigetext</summary>
        string Anzeigetext { get; }
        /// <summary>Eigene Kennung des Anwenders</summary>
        string EigeneKennung { get; set; }
        /// <summary>Eigene Nummer des Anwenders</summary>
        string EigeneNummer { get; set; }
        /// <summary>Aufwandskonto für die DATEV-Buchung</summary>
        string Aufwandskonto { get; set; }
    }

    /// <summary>
    /// Art einer Auswahlliste; der Name bildet den Dateinamen der lokalen Einstellungen.
    /// </summary>
    public enum PickupListType
    {
        Warengruppen,
        Label,
        Genre,
        Systeme
    }
}
