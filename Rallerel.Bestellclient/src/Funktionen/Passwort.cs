/*
 * Lets the user change the password of the current supplier's web service account through a
 * dialog, only when a supplier is selected and logged in.
 */
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.Formulare;
using System.Windows.Forms;

namespace Rallerel.Bestellclient.Funktionen
{
    public static class Passwort
    {
        public static void SetNewPassword()
        {
            // The short-circuit && keeps WebService from being read when no supplier is selected.
            if (LieferantenManager.Instance.CurrentLieferant != null &&
                LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                var neu = new PasswortAendern();
                bool passwortGeaendert = false;
                // The flag ends the loop on a successful update or on any non-OK dialog result, so
                // a rejected update reopens the same dialog instance.
                while (!passwortGeaendert)
                {
                    var result = neu.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        if (LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.UpdatePassword(neu.OldPassword, neu.NewPassword))
                        {
                            passwortGeaendert = true;
                        }
                    }
                    else
                    {
                        passwortGeaendert = true;
                    }
                }
            }
            else
            {
                TorreviaMessageBox.Show("Um ihr Passwort zu ändern, müssen Sie sich zunächst am Webserver Ihres Lieferanten anmelden!", "Anmeldung erforderlich");
            }
        }
    }
}
