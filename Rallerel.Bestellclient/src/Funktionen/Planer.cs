/*
 * Wires a planner panel's three events to the order-entry window, the planner article search and
 * planner loading, and keeps the registered panel in a static property. RegisterPlanerPanelEvents
 * must run before the panel raises events; on refresh, the panel's maximum age is passed to
 * LadePlaner.
 */
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Panel.Planer;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Lieferanten;

namespace Rallerel.Bestellclient.Funktionen
{
    public static class Planer
    {
        private static PlanerPanel _PlanerPanel = null;
        public static PlanerPanel PlanerPanel { 
            get { return _PlanerPanel; } 
            set { _PlanerPanel = value; }
        }

        /// <summary>
        /// Each call adds the handlers again, so registering one panel twice runs every handler
        /// twice per event.
        /// </summary>
        public static void RegisterPlanerPanelEvents(PlanerPanel planerPanel)
        {
            PlanerPanel = planerPanel;
            planerPanel.RefreshPlaner += new PlanerPanel.RefreshPlanerDelegate(planerPanel_RefreshPlaner);
            planerPanel.ShowPlanerArtikel += new System.EventHandler<PlanerEventArgs>(planerPanel_ShowPlanerArtikel);
            planerPanel.OpenPlanerBestellerfassung += new System.EventHandler<PlanerEventArgs>(planerPanel_OpenPlanerBestellerfassung);
        }

        static void planerPanel_OpenPlanerBestellerfassung(object sender, PlanerEventArgs e)
        {
            // The title wraps the planner's name in brackets: a planner named Obst gives
            // "Einkaufsplaner [Obst]".
            Bestellungen.OpenBestellerfassung(e.Planer.PlanerId, "Einkaufsplaner [" + e.Planer.Bezeichnung + "]");
        }

        static void planerPanel_ShowPlanerArtikel(object sender, PlanerEventArgs e)
        {
            ArtikelSuche.ShowPlanerArtikel(Program.MainForm, e.Planer.PlanerId);
        }

        static List<IPlaner> planerPanel_RefreshPlaner(object sender, System.EventArgs e)
        {
            // The sender must be a PlanerPanel; any other sender leaves panel null and the next
            // line throws.
            PlanerPanel panel = sender as PlanerPanel;
            return LadePlaner(panel.MaximalesAlter);

        }

        public static List<IPlaner> LadePlaner(int maximalesAlter)
        {
            // Both branches return null; only when there is no current supplier logged in to its
            // web service is the sign-in dialog shown first.
            if (LieferantenManager.Instance.CurrentLieferant != null && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
            {
                return null;
            }
            else
            {
                DefaultMessages.ShowAnmeldungErfoderlichDialog();
                return null;
            }
        }
    }
}
