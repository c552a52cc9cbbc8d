/*
 * Searches articles, collects chosen ones in a second browser (the Sammeltopf), and passes either
 * set to order entry, a Merkliste, printing or export. A search starts through a provider
 * registered with the search panel, or through StartPlanerSuche in planer mode. It runs on
 * overlayBackgroundWorker1 and fills artikelBrowserSuche when the worker completes. Focus changes
 * in either browser recompute the Can* flags. Each flag enables a side button and the matching
 * popup menu item together, then ButtonStatesChanged is raised once. Grid layouts are loaded in
 * Load and saved in FormClosing under the keys "ArtikelSuche" and "ArtikelSammeltopf".
 * IsModalSearch replaces the tabs and side buttons with an OK/Cancel bar, and SelectedArtikel
 * exposes the search selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using Rallerel.Bestellclient.App.Shared;
using Rallerel.Bestellclient.App.Shared.Formulare;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Panel.Help;
using Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay;
using Rallerel.Bestellclient.App.Shared.Suche;
using Rallerel.Bestellclient.App.Shared.Undo;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.Funktionen;
using DevExpress.Utils;

namespace Rallerel.Bestellclient.Formulare
{
	public partial class ArtikelSuche : XtraForm, IArtikelSuchForm, IModuleForm
	{
		/// <summary>
		/// Set only by the bool constructor; Load reads it to decide whether the search panel is
		/// shown and the providers are registered, so it must be set before the form loads.
		/// </summary>
		private bool IstPlanerSuche = false;
		private bool _IsModalSearch = false;
		/// <summary>
		/// Compared in delayLoadPreiseTimer_Tick against the focused article's Artikelnummer;
		/// prices are only requested when both are equal.
		/// </summary>
		private int LastFocusedArtikelId = -1;
		/// <summary>
		/// The popup menus are created inside InitializeComponent, so they can only be attached to
		/// the browsers after that call.
		/// </summary>
		public ArtikelSuche(bool isPlanerSuche)
		{
			InitializeComponent();
			IstPlanerSuche = isPlanerSuche;
			artikelBrowserSuche.ContextMenu = popupMenuSuche;
			artikelBrowserSammeltopf.ContextMenu = popupMenuSammeltopf;
		}

		/// <summary>
		/// True shows the OK/Cancel bar and hides the tab control, splitter and left button panel;
		/// false restores them. The two bar buttons carry DialogResult OK and Cancel, so in a
		/// dialog shown modally either one closes the form with that result.
		/// </summary>
		public bool IsModalSearch
		{
			get { return _IsModalSearch; }
			set
			{
				_IsModalSearch = value;
				pnlModalButtons.Visible = value;
				xtraTabControl1.Visible = !value;
				splitterControl1.Visible = !value;
				pnlLeftButtons.Visible = !value;
			}
		}

		/// <summary>
		/// Reads the search browser only; articles gathered in the Sammeltopf are not part of this
		/// list.
		/// </summary>
		public List<IArtikel> SelectedArtikel
		{
			get { return artikelBrowserSuche.SelectedArtikel; }
		}

		/// <summary>
		/// Leaves IstPlanerSuche false, so Load shows the search panel and registers the providers.
		/// </summary>
		public ArtikelSuche()
		{
			InitializeComponent();
			artikelBrowserSuche.ContextMenu = popupMenuSuche;
			artikelBrowserSammeltopf.ContextMenu = popupMenuSammeltopf;
		}

		/// <summary>
		/// The layout keys used here must match those in ArtikelSuche_FormClosing, or saved column
		/// layouts are not found again.
		/// </summary>
		private void ArtikelSuche_Load(object sender, EventArgs e)
		{
			if (!IstPlanerSuche)
			{
				pnlSuchauswahl.Visible = true;
				RegisterSearchProvider();
			}
			else
			{
				pnlSuchauswahl.Visible = false;
			}
			artikelBrowserSammeltopf.LoadLayout("ArtikelSammeltopf");
			artikelBrowserSuche.LoadLayout("ArtikelSuche");
		}

		private void RegisterSearchProvider()
		{
			// All five providers subscribe to the same provider_BeginSearch handler; only this
			// first one is added with the extra true argument.
			SuchProvider p = new SuchProvider(ProviderSearchField.Artikelnummer, ProviderType.String, SuchProviderTitel.Titel);
			p.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
			suchPanel1.AddSuchProvider(p, true);

			p = new SuchProvider(ProviderSearchField.EAN, ProviderType.String, SuchProviderTitel.Barcode);
			p.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
			suchPanel1.AddSuchProvider(p);

			p = new SuchProvider(ProviderSearchField.ArtikelnummerLieferantenLike, ProviderType.String, SuchProviderTitel.ArtikelNr);
			p.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
			suchPanel1.AddSuchProvider(p);

			p = new SuchProvider(ProviderSearchField.Auslieferdatum, ProviderType.DateTime, "Auslieferungsdatum");
			p.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
			suchPanel1.AddSuchProvider(p);

			p = new SuchProvider(ProviderSearchField.Bestellschluss, ProviderType.DateTime, SuchProviderTitel.Bestellschluss);
			p.BeginSearch += new EventHandler<SucheEventArgs>(provider_BeginSearch);
			suchPanel1.AddSuchProvider(p);
		}

		/// <summary>
		/// Puts the provider's Bezeichnung and the search values into the caption, for example
		/// "Artikelsuche [Barcode = 4711]". The search panel is disabled before the worker starts,
		/// because RunWorkerAsync throws while a BackgroundWorker is still busy.
		/// overlayBackgroundWorker1_RunWorkerCompleted enables it again.
		/// </summary>
		private void provider_BeginSearch(object sender, SucheEventArgs e)
		{
			SuchProvider provider = sender as SuchProvider;
			Text = string.Format("Artikelsuche [{0} = {1}]", provider.Bezeichnung, e.SearchValues);
			pnlSuchauswahl.Enabled = false;
			overlayBackgroundWorker1.RunWorkerAsync(new ProviderArguments(provider, e.SearchValues));
		}

		/// <summary>
		/// Builds a provider that is never registered with the search panel and calls
		/// provider_BeginSearch directly. PlanerId is set on both browsers first, because later
		/// order entry and Merkliste calls pass the browser's PlanerId along.
		/// </summary>
		public void StartPlanerSuche(int planerId)
		{
			SuchProvider p = new SuchProvider(ProviderSearchField.IDPlaner, ProviderType.String, SuchProviderTitel.PlanerNr);
			artikelBrowserSammeltopf.PlanerId = planerId;
			artikelBrowserSuche.PlanerId = planerId;
			provider_BeginSearch(p, new SucheEventArgs(planerId));
		}

		/// <summary>
		/// Runs off the UI thread, so it only unpacks ProviderArguments and returns the search
		/// result through e.Result without touching any control.
		/// </summary>
		private void overlayBackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			ProviderArguments args = e.Argument as ProviderArguments;
			e.Result = Rallerel.Bestellclient.Funktionen.ArtikelSuche.SucheArtikel(args.Provider, args.Suchbegriff);
		}

		/// <summary>
		/// A result is applied only without an error, without cancellation and when it is an
		/// ArtikelSuchResult. If the record limit was hit, the grid is emptied rather than showing
		/// a partial list, and the message names MaxRecordLimit.
		/// </summary>
		private void overlayBackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && !e.Cancelled && e.Result is ArtikelSuchResult)
			{
				ArtikelSuchResult er = e.Result as ArtikelSuchResult;
				if (!er.RecordLimitReached)
				{
					artikelBrowserSuche.Artikel = er.Artikel;
				}
				else
				{
					artikelBrowserSuche.Artikel = null;
					TorreviaMessageBox.Show("Ihre Anfrage ergab zu viele Ergebnisse. ( Mehr als " + er.MaxRecordLimit.ToString() + ")\r\nBitte grenzen Sie Ihre Suche weiter ein!", "Zu viele Ergebnisse");
				}
			}


			// Runs on every outcome, including errors, so the search panel cannot stay disabled
			// after a failed search.
			pnlSuchauswahl.Enabled = true;
		}

		private void btnBestellungErfassen_Click(object sender, EventArgs e)
		{
			OpenArtikelBestellerfassung();
		}

		private void btnRemoveEntry_Click(object sender, EventArgs e)
		{
			DeleteSammeltopfEntry();
		}

		/// <summary>
		/// Backing delegate for ButtonStatesChanged; OnButtonStatesChanged invokes it.
		/// </summary>
		private event EventHandler buttonStatesChanged;
		/// <summary>
		/// The add and remove accessors use a compare-and-swap loop. Each pass reads the current
		/// delegate and builds a new combined or reduced one. It stores that delegate only if the
		/// field still holds the value read, and otherwise retries. Because delegates are
		/// immutable, concurrent subscribers cannot overwrite each other's changes.
		/// </summary>
		public event EventHandler ButtonStatesChanged
		{
			add
			{
				EventHandler original;
				do
				{
					original = buttonStatesChanged;
					EventHandler newei = (EventHandler)Delegate.Combine(original, value);
					if (original == System.Threading.Interlocked.CompareExchange(ref buttonStatesChanged, newei, original))
					{
						break;
					}
				}
				while (true);
			}
			remove
			{
				EventHandler original;
				do
				{
					original = buttonStatesChanged;
					EventHandler newEventHandler = (EventHandler)Delegate.Remove(original, value);
					if (original == System.Threading.Interlocked.CompareExchange(ref buttonStatesChanged, newEventHandler, original))
					{
						break;
					}
				}
				while (true);
			}
		}

		private void artikelBrowserSuche_FocusedArtikelChanged(object sender, EventArgs e)
		{
			SetSuchButtonStates();
		}

		/// <summary>
		/// One flag drives all four search actions: any focused article enables them, and a null
		/// focus disables them. The event is raised once after all four are set.
		/// </summary>
		private void SetSuchButtonStates()
		{
			bool enable = (artikelBrowserSuche.FocusedArtikel != null);

			CanCopyArtikelToMerkliste = enable;
			CanCopyArtikelToSammeltopf = enable;
			CanShowArtikelDetails = enable;
			CanOpenArtikelBestellerfassung = enable;
			OnButtonStatesChanged();
		}

		/// <summary>
		/// Raised with this form as sender; nothing happens when there are no subscribers.
		/// </summary>
		private void OnButtonStatesChanged()
		{
			if (buttonStatesChanged != null)
			{
				buttonStatesChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Each Can* property follows the same pattern. The private setter stores the flag and sets
		/// Enabled on the side button and the popup menu item together, so both always agree;
		/// outside code can only read it.
		/// </summary>
		private bool _CanOpenArtikelBestellerfassung;
		public bool CanOpenArtikelBestellerfassung
		{
			get { return _CanOpenArtikelBestellerfassung; }
			private set
			{
				_CanOpenArtikelBestellerfassung = value;
				btnOpenBestellerfassungSuche.Enabled = value;
				btnSucheBestellungErfassen.Enabled = value;
			}
		}

		private bool _CanCopyArtikelToMerkliste;
		public bool CanCopyArtikelToMerkliste
		{
			get { return _CanCopyArtikelToMerkliste; }
			private set
			{
				_CanCopyArtikelToMerkliste = value;
				btnSucheInMerklisteKopieren.Enabled = value;
				btnCopyToMerklisteSuche.Enabled = value;
			}
		}

		private bool _CanShowArtikelDetails;
		public bool CanShowArtikelDetails
		{
			get { return _CanShowArtikelDetails; }
			private set
			{
				_CanShowArtikelDetails = value;
				btnSucheArtikelDetails.Enabled = value;
				btnShowArtikeldetailsSuche.Enabled = value;
			}
		}

		private bool _CanCopyArtikelToSammeltopf;
		public bool CanCopyArtikelToSammeltopf
		{
			get { return _CanCopyArtikelToSammeltopf; }
			private set
			{
				_CanCopyArtikelToSammeltopf = value;
				btnSucheInSammeltopfKopieren.Enabled = value;
				btnCopyToSammeltopfSuche.Enabled = value;
			}
		}

		private bool _CanOpenSammeltopfBestellerfassung;
		public bool CanOpenSammeltopfBestellerfassung
		{
			get { return _CanOpenSammeltopfBestellerfassung; }
			private set
			{
				_CanOpenSammeltopfBestellerfassung = value;
				btnSammelopfBestellen.Enabled = value;
				btnOpenBestellerfassungSammeltopf.Enabled = value;
			}
		}

		private bool _CanCopySammeltopfToMerkliste;
		public bool CanCopySammeltopfToMerkliste
		{
			get { return _CanCopySammeltopfToMerkliste; }
			private set
			{
				_CanCopySammeltopfToMerkliste = value;
				btnSammeltopfCopyToMerkliste.Enabled = value;
				btnCopyToMerklisteSammeltopf.Enabled = value;
			}
		}

		private bool _CanDeleteSammeltopfEntry;

		public bool CanDeleteSammeltopfEntry
		{
			get { return _CanDeleteSammeltopfEntry; }
			private set
			{
				_CanDeleteSammeltopfEntry = value;
				btnSammeltopfRemoveEntry.Enabled = value;
				btnDeleteEntrySammeltopf.Enabled = value;
			}
		}

		/// <summary>
		/// Uses the whole selection of the search browser, while ShowArtikelDetails uses only the
		/// focused article.
		/// </summary>
		public void OpenArtikelBestellerfassung()
		{
			Bestellungen.OpenBestellerfassung(artikelBrowserSuche.SelectedArtikel, artikelBrowserSuche.PlanerId);
		}

		public void CopyArtikelToMerkliste()
		{
			Merkliste.InsertArtikel(artikelBrowserSuche.SelectedArtikel, artikelBrowserSuche.PlanerId);
		}

		/// <summary>
		/// Adds the current search selection to the Sammeltopf browser; the search results
		/// themselves stay unchanged.
		/// </summary>
		public void CopyArtikelToSammeltopf()
		{
			artikelBrowserSammeltopf.AddArtikel(artikelBrowserSuche.SelectedArtikel);
		}

		public void ShowArtikelDetails()
		{
			Rallerel.Bestellclient.Funktionen.ArtikelSuche.ShowArtikelDetails(artikelBrowserSuche.FocusedArtikel);
		}

		/// <summary>
		/// The Sammeltopf actions pass all articles of that browser, not just the selected rows;
		/// only DeleteSammeltopfEntry works on the selection.
		/// </summary>
		public void OpenSammeltopfBestellerfassung()
		{
			Bestellungen.OpenBestellerfassung(artikelBrowserSammeltopf.Artikel, artikelBrowserSammeltopf.PlanerId);
		}

		public void CopySammeltopfToMerkliste()
		{
			Merkliste.InsertArtikel(artikelBrowserSammeltopf.Artikel, artikelBrowserSammeltopf.PlanerId);
		}

		public void DeleteSammeltopfEntry()
		{
			artikelBrowserSammeltopf.DeleteSelectedRows();
		}

		/// <summary>
		/// Forwards the refresh to both browsers so they stay in step.
		/// </summary>
		public void UpdatePickupLists()
		{
			artikelBrowserSuche.UpdatePickupLists();
			artikelBrowserSammeltopf.UpdatePickupLists();
		}

		/// <summary>
		/// The Supports* flags are fixed, except SupportsShowArtikelDetails, which follows
		/// CanShowArtikelDetails and so the current focus.
		/// </summary>
		public bool SupportsPrint
		{
			get { return true; }
		}

		public bool SupportsSave
		{
			get { return false; }
		}

		public bool SupportsSaveAs
		{
			get { return false; }
		}

		public bool SupportsExport
		{
			get { return true; }
		}

		public bool SupportsImport
		{
			get { return false; }
		}

		public bool SupportsShowArtikelDetails
		{
			get { return CanShowArtikelDetails; }
		}

		/// <summary>
		/// Hands the main form's shared printing system to the search browser and sets A4 on it
		/// before printing. Print passes false, while SucheDrucken, used by PrintPreview, passes
		/// true.
		/// </summary>
		public void Print()
		{
			artikelBrowserSuche.DxPrintingSystem = Program.MainForm.DxPrintingSystem;
			Program.MainForm.DxPrintingSystem.PageSettings.PaperKind = PaperKind.A4;
			artikelBrowserSuche.Print(false);
		}

		public void Save()
		{

		}

		public void SaveAs()
		{

		}

		public void Export()
		{
			SucheExportieren();
		}

		public void Import()
		{

		}

		private IUndoHandler _UndoManager;
		public IUndoHandler UndoManager
		{
			get { return _UndoManager; }
			set { _UndoManager = value; }
		}

		private void artikelBrowserSammeltopf_FocusedArtikelChanged(object sender, EventArgs e)
		{
			SetSammeltopfButtonStates();
		}

		/// <summary>
		/// Mirrors SetSuchButtonStates for the Sammeltopf: its focused article decides its three
		/// flags, followed by one ButtonStatesChanged.
		/// </summary>
		private void SetSammeltopfButtonStates()
		{
			bool enable = (artikelBrowserSammeltopf.FocusedArtikel != null);

			CanDeleteSammeltopfEntry = enable;
			CanCopySammeltopfToMerkliste = enable;
			CanOpenSammeltopfBestellerfassung = enable;
			OnButtonStatesChanged();
		}

		private void btnSucheInSammeltopfKopieren_Click(object sender, EventArgs e)
		{
			CopyArtikelToSammeltopf();
		}

		private void btnSammelopfBestellen_Click(object sender, EventArgs e)
		{
			OpenSammeltopfBestellerfassung();
		}

		private void btnSammeltopfCopyToMerkliste_Click(object sender, EventArgs e)
		{
			CopySammeltopfToMerkliste();
		}

		private void btnOpenBestellerfassungSuche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			OpenArtikelBestellerfassung();
		}

		private void btnCopyToSammeltopfSuche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CopyArtikelToSammeltopf();
		}

		private void btnCopyToMerklisteSuche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CopyArtikelToMerkliste();
		}

		private void btnShowArtikeldetailsSuche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShowArtikelDetails();
		}

		private void btnOpenBestellerfassungSammeltopf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			OpenSammeltopfBestellerfassung();
		}

		private void btnCopyToMerklisteSammeltopf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CopySammeltopfToMerkliste();
		}

		private void btnDeleteEntrySammeltopf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DeleteSammeltopfEntry();
		}

		/// <summary>
		/// The designer sets the interval to 500 ms. Prices are requested only when a focused
		/// article exists and its Artikelnummer equals LastFocusedArtikelId. Then a logged-in
		/// current supplier starts preiseBackgroundWorker; with no supplier, or a supplier that is
		/// not logged in, the price view is cleared. The timer stops at the end of every tick, so
		/// each Start yields at most one tick.
		/// </summary>
		private void delayLoadPreiseTimer_Tick(object sender, EventArgs e)
		{
			if (artikelBrowserSuche.FocusedArtikel != null)
			{
				if (LastFocusedArtikelId == artikelBrowserSuche.FocusedArtikel.Artikelnummer)
				{
					if (LieferantenManager.Instance.CurrentLieferant != null && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
					{
						preiseBackgroundWorker.RunWorkerAsync();
					}
					else
					{
						preisOverview1.DataSource = null;
					}
				}
			}
			delayLoadPreiseTimer.Stop();
		}

		/// <summary>
		/// The price view changes only when a non-cancelled run returns a
		/// List&lt;IArtikelPreis&gt;; any other result leaves the previous data in place.
		/// </summary>
		private void preiseBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled)
			{
				if (e.Result is List<IArtikelPreis>)
				{
					preisOverview1.DataSource = e.Result as List<IArtikelPreis>;
				}
			}
		}

		private void preiseBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
		}

		private void btnSucheInMerklisteKopieren_Click(object sender, EventArgs e)
		{
			CopyArtikelToMerkliste();
		}

		private void btnSucheArtikelDetails_Click(object sender, EventArgs e)
		{
			ShowArtikelDetails();
		}

		public bool SupportsPrintPreview
		{
			get { return true; }
		}

		public void PrintPreview()
		{
			SucheDrucken();
		}

		/// <summary>
		/// Only a right click where the browser's CanShowContextMenu agrees opens the menu. The
		/// click point is converted with PointToScreen because ShowPopup expects screen
		/// coordinates.
		/// </summary>
		private void artikelBrowserSuche_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (artikelBrowserSuche.CanShowContextMenu(e.Location))
				{
					popupMenuSuche.ShowPopup(artikelBrowserSuche.PointToScreen(e.Location));
				}
			}
		}

		private void artikelBrowserSammeltopf_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Wie bei der Suche: das Kontextmenü des Sammeltopfs (Drucken, Exportieren, ...) an der Maus.
			if (e.Button == System.Windows.Forms.MouseButtons.Right && artikelBrowserSammeltopf.CanShowContextMenu(e.Location))
			{
				popupMenuSammeltopf.ShowPopup(artikelBrowserSammeltopf.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// Saves both layouts under the same keys that ArtikelSuche_Load reads.
		/// </summary>
		private void ArtikelSuche_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			artikelBrowserSammeltopf.SaveLayout("ArtikelSammeltopf");
			artikelBrowserSuche.SaveLayout("ArtikelSuche");
		}

		private void btnExportSuche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SucheExportieren();
		}

		/// <summary>
		/// The popup menu item and the module's Export method both route here, so export always
		/// uses the search browser.
		/// </summary>
		public void SucheExportieren()
		{
			artikelBrowserSuche.Export();
		}

		private void btnSammeltopfExportieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SammeltopfExportieren();
		}

		public void SammeltopfExportieren()
		{
			artikelBrowserSammeltopf.Export();
		}

		private void btnSammeltopfDrucken_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SammeltopfDrucken();
		}

		/// <summary>
		/// Same steps as SucheDrucken, but for the Sammeltopf browser, with the shared printing
		/// system set to A4 first.
		/// </summary>
		public void SammeltopfDrucken()
		{
			artikelBrowserSammeltopf.DxPrintingSystem = Program.MainForm.DxPrintingSystem;
			Program.MainForm.DxPrintingSystem.PageSettings.PaperKind = PaperKind.A4;
			artikelBrowserSammeltopf.Print(true);
		}

		public void SucheDrucken()
		{
			artikelBrowserSuche.DxPrintingSystem = Program.MainForm.DxPrintingSystem;
			Program.MainForm.DxPrintingSystem.PageSettings.PaperKind = PaperKind.A4;
			artikelBrowserSuche.Print(true);
		}

		private void btnSucheDrucken_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SucheDrucken();
		}

		/// <summary>
		/// Ignores the article in the event arguments and shows details for the browser's focused
		/// article instead.
		/// </summary>
		private void artikelBrowserSuche_ArtikelDoubleClicked(object sender, ArtikelEventArgs e)
		{
			ShowArtikelDetails();
		}
	}
}
