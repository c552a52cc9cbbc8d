namespace Rallerel.Bestellclient.App.Shared
{
    /// <summary>
    /// Texte der Meldungsfenster.
    /// </summary>
    public static class MessageBoxTexte
    {
        public const string AnmeldungErforderlich = "Für diese Funktion ist eine Anmeldung bei Ihrem Lieferanten erforderlich.";
        public const string AnmeldungErforderlichTitel = "Anmeldung erforderlich";
        public const string AnmeldungErforderlichVorgehen = "Bitte melden Sie sich an und wiederholen Sie den Vorgang.";
        public const string NotSupportedFileType = "Das Dateiformat wird nicht unterstützt.";
        public const string NotSupportedFileTypeTitel = "Dateiformat nicht unterstützt";
        public const string NotSupportedFileTypeVorgehen = "Bitte wählen Sie eine Bestellung (*.xodr).";
        /// <summary>{0}: Name der Merkliste</summary>
        public const string LöschbestätigungMerkliste = "Wollen Sie die Merkliste \"{0}\" mit allen Artikeln wirklich löschen?";
        /// <summary>{0}: Artikel, {1}: Name der Merkliste</summary>
        public const string LöschbestätigungMerklistenArtikel = "Wollen Sie den Artikel \"{0}\" wirklich aus der Merkliste \"{1}\" löschen?";
        public const string LöschbestätigungTitel = "Löschbestätigung";
    }

    /// <summary>
    /// Texte, die der Code als Vorgaben verwendet.
    /// </summary>
    public static class CodeTexte
    {
        /// <summary>Name einer neu angelegten Merkliste</summary>
        public const string NeueMerkliste = "Neue Merkliste";
    }
}
