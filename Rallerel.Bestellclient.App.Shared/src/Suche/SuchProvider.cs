using System;

namespace Rallerel.Bestellclient.App.Shared.Suche
{
    /// <summary>
    /// Eine Suchart im SuchPanel: Suchfeld, Eingabeart und Bezeichnung. Search löst BeginSearch aus;
    /// die eigentliche Suche führt der Empfänger des Ereignisses aus.
    /// </summary>
    public class SuchProvider
    {
        public SuchProvider(ProviderSearchField suchFelder, ProviderType providerType, string bezeichnung)
        {
            SuchFelder = suchFelder;
            ProviderType = providerType;
            Bezeichnung = bezeichnung;
        }

        /// <summary>Das Feld, in dem gesucht wird</summary>
        public ProviderSearchField SuchFelder { get; private set; }

        /// <summary>Die Eingabeart (Text oder Datumsbereich)</summary>
        public ProviderType ProviderType { get; private set; }

        /// <summary>Anzeigetext im SuchPanel</summary>
        public string Bezeichnung { get; private set; }

        /// <summary>Tritt ein, wenn mit diesem Provider gesucht werden soll</summary>
        public event EventHandler<SucheEventArgs> BeginSearch;

        /// <summary>
        /// Startet die Suche mit dem eingegebenen Wert.
        /// </summary>
        public void Search(object searchValues)
        {
            if (BeginSearch != null)
            {
                BeginSearch(this, new SucheEventArgs(searchValues));
            }
        }

        public override string ToString()
        {
            return Bezeichnung;
        }
    }

    /// <summary>
    /// Die Suchwerte einer gestarteten Suche (Text oder DateRange).
    /// </summary>
    public class SucheEventArgs : EventArgs
    {
        public SucheEventArgs(object searchValues)
        {
            SearchValues = searchValues;
        }

        public object SearchValues { get; private set; }
    }

    /// <summary>
    /// Eingabeart eines Suchproviders. Der Zahlenwert ist der Bildindex im SuchPanel (Text, Kalender,
    /// Datum/Zeit). String, Filter und Textbox sind Texteingaben, DateTime ein Datumsbereich,
    /// Datetimepicker ein Datum.
    /// </summary>
    public enum ProviderType
    {
        Text = 0,
        Date = 1,
        DateRange = 2,
        String = Text,
        Filter = Text,
        Textbox = Text,
        Datetimepicker = Date,
        DateTime = DateRange
    }

    /// <summary>
    /// Feld, in dem ein Suchprovider sucht. Die Suchformulare und die Suchfunktionen verwenden für
    /// dasselbe Feld teils verschiedene Namen; diese stehen hier für denselben Wert.
    /// </summary>
    public enum ProviderSearchField
    {
        Titel,
        Artikelnummer,
        ArtikelNr = Artikelnummer,
        EAN,
        Barcode,
        ArtikelnummerLieferantenLike,
        Auslieferdatum,
        Bestellschluss,
        IDPlaner,
        BestellNr,
        Auftragsnummer,
        AuftragsNr = Auftragsnummer,
        Lieferschein,
        Lieferscheinnummer = Lieferschein,
        Rechnung,
        Rechnungsnummer = Rechnung,
        Lieferdatum,
        Lieferscheindatum = Lieferdatum,
        Rechnungsdatum
    }

    /// <summary>
    /// Bezeichnungen der Suchprovider.
    /// </summary>
    public static class SuchProviderTitel
    {
        public const string Titel = "Titel";
        public const string ArtikelNr = "Artikelnummer";
        public const string Barcode = "Barcode";
        public const string Bestellschluss = "Bestellschluss";
        public const string PlanerNr = "Planernummer";
    }

    /// <summary>
    /// Eingabesteuerelement eines Suchproviders.
    /// </summary>
    public interface ISearchEdit
    {
        /// <summary>Der eingegebene Suchwert</summary>
        object SearchValue { get; set; }
        /// <summary>Tritt ein, wenn der Anwender die Suche direkt startet (z.B. mit Enter)</summary>
        event EventHandler ExecuteSearch;
    }
}
