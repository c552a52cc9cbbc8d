// Stand-in for the supplier's SOAP web service, which can't be had here: the server's own data contracts.
using System;
using System.Runtime.Serialization;

// Same C# namespace as the client's contract (linked from 004), so that IBestellclient.cs finds these types.
// Only the data-contract names and namespaces below travel on the wire.
namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient
{
    /// <summary>
    /// Namespaces der Datenverträge und Fehlerverträge des Dienstes.
    /// </summary>
    internal static class Ns
    {
        public const string Webservice = "http://schemas.datacontract.org/2004/07/Rallerel.Bestellclient.Webservice";
        public const string Business = Webservice + ".Business";
        public const string Orm = Business + ".Orm";
    }

    #region Artikel, Kunden, Auswahllisten

    /// <summary>
    /// Ein Artikel des Lieferanten.
    /// </summary>
    [DataContract(Name = "Produkt", Namespace = Ns.Orm)]
    public class Produkt
    {
        [DataMember] public int Altersfreigabe { get; set; }
        [DataMember] public string Barcode { get; set; }
        [DataMember] public DateTime? BestellSchluss { get; set; }
        [DataMember] public string Darsteller { get; set; }
        [DataMember] public double EinkaufsPreis { get; set; }
        [DataMember] public double EmpfVerkaufsPreis { get; set; }
        [DataMember] public DateTime? ErscheinungsDatum { get; set; }
        [DataMember] public int GenreId { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public bool IstIndiziert { get; set; }
        [DataMember] public bool IstLieferbar { get; set; }
        [DataMember] public int LabelId { get; set; }
        [DataMember] public int Lagerbestand { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public double Rabattsatz { get; set; }
        [DataMember] public string Regie { get; set; }
        [DataMember] public int SteuerSatz { get; set; }
        [DataMember] public int SystemId { get; set; }
        [DataMember] public int WarengruppenId { get; set; }
    }

    /// <summary>
    /// Eine Lieferadresse (Filiale) eines Kunden.
    /// </summary>
    [DataContract(Name = "Kunde", Namespace = Ns.Orm)]
    public class Kunde
    {
        [DataMember] public int FilialId { get; set; }
        [DataMember] public int KundenId { get; set; }
        [DataMember] public string Land { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Ort { get; set; }
        [DataMember] public string Plz { get; set; }
        [DataMember] public string Strasse { get; set; }
    }

    /// <summary>
    /// Ein Eintrag der Auswahllisten Warengruppen, Label, Systeme und Genre.
    /// </summary>
    [DataContract(Name = "AuswahlEintrag", Namespace = Ns.Orm)]
    public class AuswahlEintrag
    {
        [DataMember] public string Anzeigetext { get; set; }
        [DataMember] public int Id { get; set; }
    }

    /// <summary>
    /// Ausführliche Angaben zu einem Artikel.
    /// </summary>
    [DataContract(Name = "ArtikelDetails", Namespace = Ns.Orm)]
    public class ArtikelDetails
    {
        [DataMember] public int ArtikelId { get; set; }
        [DataMember] public string CoverUrl { get; set; }
        [DataMember] public string[] Darsteller { get; set; }
        [DataMember] public string Inhaltsbeschreibung { get; set; }
        [DataMember] public string[] Regie { get; set; }
    }

    #endregion

    #region Bestellungen

    /// <summary>
    /// Antwort auf eine Bestellung.
    /// </summary>
    [DataContract(Name = "OrderResponse", Namespace = Ns.Orm)]
    public class OrderResponse
    {
        [DataMember] public string FehlerText { get; set; }
        [DataMember] public OrderResponsePosition[] Positionen { get; set; }
        [DataMember] public bool Result { get; set; }
    }

    /// <summary>
    /// Antwort auf eine Bestellposition: Auftragsnummer und gebuchte Menge oder Fehlertext.
    /// </summary>
    [DataContract(Name = "OrderResponsePosition", Namespace = Ns.Orm)]
    public class OrderResponsePosition
    {
        [DataMember] public int ArtikelId { get; set; }
        [DataMember] public string AuftragsNr { get; set; }
        [DataMember] public string FehlerText { get; set; }
        [DataMember] public int GebuchteMenge { get; set; }
        [DataMember] public bool IstGebucht { get; set; }
    }

    /// <summary>
    /// Eine Seite offener oder gelieferter Bestellpositionen.
    /// </summary>
    [DataContract(Name = "PagedOrderStateResult", Namespace = Ns.Orm)]
    public class PagedOrderStateResult
    {
        [DataMember] public int Count { get; set; }
        [DataMember] public bool HasNextPage { get; set; }
        [DataMember] public bool HasPreviusPage { get; set; }
        [DataMember] public OrderState[] Orders { get; set; }
        [DataMember] public int PageLimit { get; set; }
        [DataMember] public int Start { get; set; }
    }

    /// <summary>
    /// Stand einer Bestellposition (offen oder geliefert).
    /// </summary>
    [DataContract(Name = "OrderState", Namespace = Ns.Orm)]
    public class OrderState
    {
        [DataMember] public int ArtikelId { get; set; }
        [DataMember] public int AuftragsNummer { get; set; }
        [DataMember] public string Barcode { get; set; }
        [DataMember] public DateTime Bestelldatum { get; set; }
        [DataMember] public int Bestellmenge { get; set; }
        [DataMember] public DateTime? Bestellschluss { get; set; }
        [DataMember] public string Bezeichnung { get; set; }
        [DataMember] public double EinzelPreis { get; set; }
        [DataMember] public int FilialId { get; set; }
        [DataMember] public int GenreId { get; set; }
        [DataMember] public double GesamtPreis { get; set; }
        [DataMember] public int KundenId { get; set; }
        [DataMember] public int LabelId { get; set; }
        [DataMember] public string Lieferanschrift { get; set; }
        [DataMember] public DateTime? Lieferdatum { get; set; }
        [DataMember] public int Liefermenge { get; set; }
        [DataMember] public string LieferscheinNummer { get; set; }
        [DataMember] public double Rabatt { get; set; }
        [DataMember] public string RechnungsNummer { get; set; }
        [DataMember] public DateTime? VeröffentlichungsDatum { get; set; }
        [DataMember] public int WarengruppenId { get; set; }
    }

    #endregion

    #region Fehler

    /// <summary>
    /// Allgemeiner Fehler des Dienstes; ExceptionType nennt den eigentlichen Fehler (z. B. LoginRequiredException).
    /// </summary>
    [DataContract(Name = "RemoteException", Namespace = Ns.Webservice)]
    public class RemoteException
    {
        [DataMember] public string ExceptionType { get; set; }
        [DataMember] public string Message { get; set; }
    }

    /// <summary>
    /// Anmeldung erforderlich oder fehlgeschlagen.
    /// </summary>
    [DataContract(Name = "LoginRequiredException", Namespace = Ns.Webservice)]
    public class LoginRequiredException
    {
        [DataMember] public string Message { get; set; }
    }

    /// <summary>
    /// Die Programmversion des Clients wird nicht mehr unterstützt.
    /// </summary>
    [DataContract(Name = "UnsupportetVersionException", Namespace = Ns.Webservice)]
    public class UnsupportetVersionException
    {
        [DataMember] public string Message { get; set; }
    }

    /// <summary>
    /// Die Datenbank des Dienstes ist nicht erreichbar.
    /// </summary>
    [DataContract(Name = "NoDatabaseException", Namespace = Ns.Business)]
    public class NoDatabaseException
    {
        [DataMember] public string Message { get; set; }
    }

    /// <summary>
    /// Die Suche liefert mehr Treffer als die erlaubte Höchstzahl.
    /// </summary>
    [DataContract(Name = "RecordLimitExidetException", Namespace = Ns.Business)]
    public class RecordLimitExidetException
    {
        [DataMember] public string Message { get; set; }
    }

    #endregion
}
