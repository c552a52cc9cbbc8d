/*
 * Offers one static method per recurring user message, each making a single
 * TorreviaMessageBox.Show call with an OK button. The first two take their texts from
 * MessageBoxTexte, and the rest pass fixed German text. Connection and server failures use the
 * Error icon, an unsupported version and an unreachable database use Stop, and the others use
 * Warning.
 */
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.Shared.WindowsApi
{
    /// <summary>
    /// Ready-made dialogs. Arguments go to TorreviaMessageBox in the order message, suggested action,
    /// title, buttons, icon.
    /// </summary>
    public static class DefaultMessages
    {
        /// <summary>
        /// The message, suggested action and title all come from MessageBoxTexte constants.
        /// </summary>
        public static void ShowAnmeldungErfoderlichDialog()
        {
            TorreviaMessageBox.Show(MessageBoxTexte.AnmeldungErforderlich, MessageBoxTexte.AnmeldungErforderlichVorgehen, MessageBoxTexte.AnmeldungErforderlichTitel, MessageBoxButtons.OK, TorreviaMessageBoxIcon.Warning);
        }

        public static void ShowNichtUnterstütztesDateiformatDialog()
        {
            TorreviaMessageBox.Show(MessageBoxTexte.NotSupportedFileType, MessageBoxTexte.NotSupportedFileTypeVorgehen, MessageBoxTexte.NotSupportedFileTypeTitel, MessageBoxButtons.OK, TorreviaMessageBoxIcon.Warning);
        }

        /// <summary>
        /// The suggested-action argument is empty, because the message itself already tells the
        /// user to narrow the search and retry.
        /// </summary>
        public static void ShowResultRecordLimitDialog()
        {
            TorreviaMessageBox.Show(
                "Ihre Anfrage hat zu viele Ergebnisse geliefert. Bitte grenzen Sie ihre Suche weiter ein und wiederholen Sie den Vorgang.",
                "",
                "Zu viele Ergebnisse", MessageBoxButtons.OK, TorreviaMessageBoxIcon.Warning);
        }

        public static void ShowConnectionErrorDialog(string error)
        {
            // Cuts error to its first 256 characters, so a 300-character string keeps characters 0
            // to 255. A null error throws NullReferenceException here.
            if (error.Length > 256)
            {
                error = error.Substring(0, 256);
            }
            TorreviaMessageBox.Show(
                "Ihre Anfrage konnte aufgrund eines Verbindungsfehlers nicht bearbeitet werden",
                "Bitte prüfen Sie Ihre Internetverbindung oder versuchen Sie es zu einem Späterem Zeitpunkt erneut",
                "Verbindungsfehler", MessageBoxButtons.OK, TorreviaMessageBoxIcon.Error);
        }

        public static void ShowUnsupportedVersionDialog(string error)
        {
            // Uses the same 256-character cut as the connection dialog, and error likewise must
            // not be null.
            if (error.Length > 256)
            {
                error = error.Substring(0, 256);
            }
            TorreviaMessageBox.Show(
                "Sie konnten sich nicht am Server ihres Lieferanten anmelden, da Sie eine nicht mehr unterstützte Softwareversion verwenden.",
                "Bitte aktuallisieren Sie Ihre Programmversion und versuchen Sie es dann erneut",
                "Nichtunterstützte Softwareversion", MessageBoxButtons.OK, TorreviaMessageBoxIcon.Stop);
        }

        public static void ShowServerErrorDialog(string error)
        {
            // The error text is placed below the message after a blank line produced by \r\n\r\n.
            // A null error is formatted as an empty string.
            TorreviaMessageBox.Show(
                string.Format("Ihre Anfrage konnte aufgrund eines Fehlers auf dem Server Ihres Lieferanten nicht bearbeitet werden!\r\nDer Fehler wurde bereits automatisch gemeldet:\r\n\r\n{0}",error),
                "Bitte versuchen Sie es zu einem Späterem Zeitpunkt erneut",
                "Serverfehler", MessageBoxButtons.OK, TorreviaMessageBoxIcon.Error);
        }

        public static void ShowNoDatabaseDialog(string error)
        {
            TorreviaMessageBox.Show(
                "Die Datenbank Ihres Lieferanten ist momentan nicht erreichbar.",
                "Bitte versuchen Sie es zu einem Späterem Zeitpunkt erneut",
                "Datenbank nicht erreichbar", MessageBoxButtons.OK, TorreviaMessageBoxIcon.Stop);
        }
    }
}
