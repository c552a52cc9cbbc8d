namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Eine Bestellung für eine Kunden-/Filialadresse.
    /// </summary>
    public interface IBestellung
    {
        int KundenId { get; }
        int FilialId { get; }
        /// <summary>Planernummer, 0 ohne Planer</summary>
        int PlanerId { get; }
        IBestellPosition[] Positionen { get; }
    }

    /// <summary>
    /// Eine Position einer Bestellung.
    /// </summary>
    public interface IBestellPosition
    {
        int ArtikelId { get; }
        int Menge { get; set; }
    }

    /// <summary>
    /// Antwort des Lieferanten auf eine gesendete Bestellung.
    /// </summary>
    public interface IBestellungAntwort
    {
        /// <summary>True, wenn die Bestellung oder eine Position einen Fehlertext trägt</summary>
        bool IstFehlerhaft { get; }
        IBestellPositionenAntwort[] AntwortPositionen { get; }
    }

    /// <summary>
    /// Antwort des Lieferanten zu einer Bestellposition.
    /// </summary>
    public interface IBestellPositionenAntwort
    {
        int ArtikelId { get; }
        string AuftragsNr { get; }
        string FehlerText { get; }
        int GebuchteMenge { get; }
    }
}
