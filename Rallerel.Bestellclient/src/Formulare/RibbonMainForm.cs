/*
 * Main MDI window that connects the ribbon to the supplier login state and to whichever child form
 * is in the selected tab. The constructor wires the side panels, the MRU list and the
 * LieferantChanged event. Load then builds the skin gallery, sets the login-dependent buttons and
 * applies the saved panel layout. Shown replays the login handler so the title and status bar
 * match at startup. Switching tabs moves the ButtonStatesChanged subscription to the new
 * IModuleForm and recomputes which buttons are enabled. Toolbar clicks are forwarded to that form.
 * Dock panels and their check items mirror each other, and the LoadingLayout flag stops layout
 * restoration from being written back to UserSettings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.Shared;
using Rallerel.Bestellclient.App.Shared.Formulare;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.MruList;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Panel.Help;
using Rallerel.Bestellclient.App.Shared.Panel.Merkliste;
using Rallerel.Bestellclient.App.Shared.Panel.Planer;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.Storage;
using Rallerel.Bestellclient.App.Shared.Undo;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using Rallerel.Bestellclient.Funktionen;
using Rallerel.Helpdesk.Updates;
using Rallerel.Helpdesk.Updates.UpdateService;
using Rallerel.HelpDesk.LiveSupport;
using Rallerel.HelpDesk.LiveSupport.Exceptions;

namespace Rallerel.Bestellclient.Formulare {
	/// <summary>
	/// Hauptfenster der Bestellclient-Anwendung 
	/// </summary>
	public partial class RibbonMainForm : RibbonForm {

		/// <summary>
		/// The IModuleForm in the selected tab, which this form is subscribed to for
		/// ButtonStatesChanged. It is null when no tab is selected or the tab's child is not an
		/// IModuleForm. Only tabbedMdiManager_SelectedPageChanged assigns it, and the toolbar
		/// handlers read it.
		/// </summary>
		private IModuleForm AktivePage;

		/// <summary>
		/// True only while SetUserLayout runs. The visibility and check handlers fire as a side
		/// effect of applying the saved layout, and they test this flag so they do not write the
		/// values being loaded back into UserSettings.
		/// </summary>
		private bool LoadingLayout = false;

		/// <summary>
		/// Erzeugt eine neue Instanz dieser Klasse.
		/// </summary>
		public RibbonMainForm() {

			// Must run before the registrations below, because they use planerPanel1,
			// merklistePanel1, mruListControl1 and DxPrintingSystem, which are only created here.
			InitializeComponent();

			//Registrieren der von externen Funktionen benötigten Handler

			Funktionen.Planer.RegisterPlanerPanelEvents(this.planerPanel1);
			Funktionen.Merkliste.RegisterMerklistenEvents(this.merklistePanel1);

			//Registriere den MruListControl in der FileManager-Funktion

			FileManager.MruCtrl = mruListControl1;

			//Registrieren der Events auf LieferantenManager-Änderungen

			LieferantenManager.Instance.LieferantChanged += new EventHandler(LieferantenManager_LieferantChanged);

            //Setzen der Papiergröße für den Druck auf A4
            DxPrintingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
		}

		#region Eventhandler

		/// <summary>
		/// Wird aufgerufen, wenn es änderungen beim LieferantenManager gibt.
		/// Hier werden u.a. die Window und Ribbontitelbar aktualisiert.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void LieferantenManager_LieferantChanged(object sender, EventArgs e) {

			// No current supplier means the logged-out state: lock overlay, earth2 glyph and
			// "Offline".
			if (LieferantenManager.Instance.CurrentLieferant == null) {

                //Taskbaroverlay setzen
                TaskBar.SetOverlayImage(Icons._lock, "Anmeldung erforderlich");
				statusImage.Glyph = Images16.earth2;
				statusImage.Caption = "Offline";

                // Resets the title to the bare program name so a previous supplier's name and ID
                // do not remain after logout.
                this.Text = "Bestellclient";

			} else {

                //Taskbaroverlay entfernen
                TaskBar.SetOverlayImage(null, "");
				statusImage.Glyph = Images16.earth;
				statusImage.Caption = "Online";

                // Builds the title from the supplier's name and user ID. For example, supplier
                // name "A" with UserId 7 gives "Bestellclient A [ID: 7]".
                this.Text = string.Format("Bestellclient {0} [ID: {1}]", Rallerel.Bestellclient.App.Shared.Lieferanten.LieferantenManager.Instance.CurrentLieferant.Name, Rallerel.Bestellclient.App.Shared.Lieferanten.LieferantenManager.Instance.CurrentLieferant.WebService.UserId);
			}

			// Called after the title and status are updated so the login-dependent buttons and
			// panels follow the same change.
			this.SetButtonStates();
		}

		#endregion

		#region helpers

		/// <summary>
		/// Setzt den Status von Buttons und anderen Kontrollelementen toggelnd auf den
		/// Status der aktuellen Workbench
		/// </summary>
		private void SetButtonStates() {

			//Anmeldestatus prüfen
			if (LieferantenManager.Instance.CurrentLieferant == null) {

                // Logged out: disables password change and both side panels, forces the planner
                // panel hidden and its toggle off the ribbon, and leaves only Anmelden usable.
                btnEditPassword.Enabled = false;
				merklistePanel1.Enabled = false;
				planerPanel1.Enabled = false;

				//Panelbuttons ausblenden.
				dpPlaner.Visibility = DockVisibility.Hidden;
				checkPlaner.Visibility = BarItemVisibility.Never;

                btnLogin.Enabled = true;
				btnLogout.Enabled = false;
				btnNeueBestellung.Enabled = false;

			} else {

				// A supplier that is set but whose web service is not logged in matches neither
				// branch, so every control keeps its previous state.
				if (LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn) {
					
					btnEditPassword.Enabled = true;
					merklistePanel1.Enabled = true;

                    btnLogin.Enabled = false;
					btnLogout.Enabled = true;
					btnNeueBestellung.Enabled = true;

                    // The planner is enabled and shown only when the web service supports it.
                    // Otherwise planerPanel1 and dpPlaner keep whatever state they had before.
                    if (LieferantenManager.Instance.CurrentLieferant.WebService.SupportsPlaner) {

                        //Planer und Toggle-Button aktivieren.
                        planerPanel1.Enabled = true;
                        

                        //Sichtbarkeit des Panels entsprechend der Einstellungen einstellen.
                        switch (UserSettings.CurrentUserSettings.LayoutSettings.PlanerPanelVisibility) {
                            // Maps the saved style to dock visibility: DockAnchor becomes
                            // AutoHide, DockFill becomes Hidden and DockTab becomes Visible. This
                            // is the inverse of dpPlaner_VisibilityChanged, so the write-back that
                            // handler performs stores the same value that was read here.
                            case PanelDisplayStyle.DockAnchor:
                                dpPlaner.Visibility = DockVisibility.AutoHide;
                                break;
                            case PanelDisplayStyle.DockFill:
                                dpPlaner.Visibility = DockVisibility.Hidden;
                                break;
                            case PanelDisplayStyle.DockTab:
                                dpPlaner.Visibility = DockVisibility.Visible;
                                break;
                        }
                        // Only this line makes the planer toggle visible; the logged-out branch
                        // hides it again.
                        checkPlaner.Visibility = BarItemVisibility.Always;
                    }

    
				}
			}
		}
		#endregion


		#region Buttoneventhandler

		/// <summary>
		/// Ruft se Suchformular auf.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnArtikelSuchen_ItemClick(object sender, ItemClickEventArgs e) {

			// Passes this form to the article search function.
			Funktionen.ArtikelSuche.ShowArtikelSuche(this);
		}

		/// <summary>
		/// Schaltet die Sichtbarkeit der Dynamischen Hilfe ein bzw. aus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkDynamicHelp_CheckedChanged(object sender, ItemClickEventArgs e) {

			// The check state drives both the dock panel's visibility and whether helpPanel1 is
			// enabled.
			if (chkDynamicHelp.Checked) {
				dpDynamicHelp.Visibility = DockVisibility.Visible;
				helpPanel1.Enabled = true;
			} else {
				dpDynamicHelp.Visibility = DockVisibility.Hidden;
				helpPanel1.Enabled = false;
			}

			// While SetUserLayout is applying ShowDynamicHelp, the setting is the source of the
			// state, so it is not written back.
			if (!LoadingLayout) {
				UserSettings.CurrentUserSettings.LayoutSettings.ShowDynamicHelp = chkDynamicHelp.Checked;
			}
		}

		/// <summary>
		/// Schaltet die Sichtbarkeit der Merklisten ein bzw. aus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkMerklisten_CheckedChanged(object sender, ItemClickEventArgs e) {

			// Only changes the panel. dpMerklisten_VisibilityChanged then syncs the check item and
			// stores the layout choice.
			if (checkMerklisten.Checked) {
				dpMerklisten.Visibility = DockVisibility.Visible;

			} else {

				dpMerklisten.Visibility = DockVisibility.Hidden;

			}
		}

		/// <summary>
		/// Schaltet die Sichtbarkeit des Planers ein bzw. aus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkPlaner_CheckedChanged(object sender, ItemClickEventArgs e) {
			// Any exception thrown while changing the planner's dock visibility is caught and
			// discarded here.
			try {

            if (checkPlaner.Checked) {
                    dpPlaner.Visibility = DockVisibility.Visible;

                } else {
                    dpPlaner.Visibility = DockVisibility.Hidden;
                }
			}
			catch {}
		}


		#endregion

		#region Ribbon Gallery-Event handler
		/// <summary>
		/// Erzeugt die Darstellungsgallerie.
		/// </summary>
		private void CreatSkinGallery() {

			// Adds a single group named "Alle Themen". Index 0 refers to the newly added group
			// only while the gallery starts without groups; Load calls this method once.
			this.Skins.Gallery.Groups.Add(new GalleryItemGroup());
			this.Skins.Gallery.Groups[0].Caption = "Alle Themen";

			// Creates one gallery item per skin registered with the DevExpress SkinManager, with
			// the preview image supplied by Funktionen.Skins.
			foreach (SkinContainer _skin in SkinManager.Default.Skins) {

				Image _img = Funktionen.Skins.GetSkinImage(_skin.SkinName);

				GalleryItem _item = new GalleryItem(_img, _skin.SkinName, string.Format("Aktiviert das Design {0}", _skin.SkinName));
				// The skin name stored in Tag is what Skins_GalleryItemClick reads back to
				// activate the skin.
				_item.Tag = _skin.SkinName;
				_item.Hint = string.Format("Aktiviert das Design {0}", _skin.SkinName);
				this.Skins.Gallery.Groups[0].Items.Add(_item);

			}
		}

		private void Skins_GalleryItemHover(object sender, GalleryItemEventArgs e) {



		}

		private void Skins_GalleryItemClick(object sender, GalleryItemClickEventArgs e) {

			// Only items whose Tag is a string, as set in CreatSkinGallery, are acted on. The skin
			// is applied globally and its name is saved to the layout settings.
			if (e.Item.Tag is string) {
				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle((string)e.Item.Tag);
				UserSettings.CurrentUserSettings.LayoutSettings.SkinName = e.Item.Tag as string;
			}
		
		}

		private void Skins_GalleryItemLeave(object sender, GalleryItemEventArgs e) {

			
		}
		#endregion

		#region Eventhandler auf Dockpanels

		/// <summary>
		/// Erzeugt die Darstellungsgallerie und stellt Buttons und Panellayout ein.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RibbonMainForm_Load(object sender, EventArgs e) {

            // Order matters: the gallery is built first, then the login-dependent buttons are set,
            // and SetUserLayout runs last so its saved panel layout is applied after
            // SetButtonStates.
            this.CreatSkinGallery();
			this.SetButtonStates();
			this.SetUserLayout();
		}

		private void dpPlaner_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {

			// Hidden is stored as DockFill, Visible as DockTab, and any other visibility
			// (AutoHide) as DockAnchor. The supplier check stops the forced hide in logged-out
			// SetButtonStates from overwriting the user's saved choice.
			if (e.Visibility == DockVisibility.Hidden) {
				this.checkPlaner.Checked = false;

				if (!this.LoadingLayout && LieferantenManager.Instance.CurrentLieferant != null) UserSettings.CurrentUserSettings.LayoutSettings.PlanerPanelVisibility = PanelDisplayStyle.DockFill;

			} else {
				// Setting Checked fires checkPlaner_CheckedChanged, which sets the same visibility
				// again.
				this.checkPlaner.Checked = true;
				if (!this.LoadingLayout && LieferantenManager.Instance.CurrentLieferant != null) {
					if (e.Visibility == DockVisibility.Visible) {
						UserSettings.CurrentUserSettings.LayoutSettings.PlanerPanelVisibility = PanelDisplayStyle.DockTab;
					} else {
						UserSettings.CurrentUserSettings.LayoutSettings.PlanerPanelVisibility = PanelDisplayStyle.DockAnchor;
					}
				}
			}
		}
		
		private void dpMerklisten_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {

			// Same mapping as the planner, but it has no supplier check because the Merklisten
			// panel does not depend on login. The settings property name is used exactly as
			// spelled.
			if (e.Visibility == DockVisibility.Hidden) {

				this.checkMerklisten.Checked = false;
				if (!this.LoadingLayout) UserSettings.CurrentUserSettings.LayoutSettings.MerklistenPanelVisibilty = PanelDisplayStyle.DockFill;

			} else {

				this.checkMerklisten.Checked = true;
				if (!this.LoadingLayout) {
					if (e.Visibility == DockVisibility.Visible) {
						UserSettings.CurrentUserSettings.LayoutSettings.MerklistenPanelVisibilty = PanelDisplayStyle.DockTab;
					} else {
						UserSettings.CurrentUserSettings.LayoutSettings.MerklistenPanelVisibilty = PanelDisplayStyle.DockAnchor;
					}
				}
			}
		}

		private void dpDynamicHelp_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {

			// Keeps the check item in step when the panel is closed or opened through the dock
			// manager. The Checked change runs chkDynamicHelp_CheckedChanged, which stores
			// ShowDynamicHelp unless a layout is loading.
			if (e.Visibility == DockVisibility.Hidden) {
				this.chkDynamicHelp.Checked = false;
			} else {
				this.chkDynamicHelp.Checked = true;
			}
		}
		#endregion


		#region Eventhandler für Formfunktionen


		private void tabbedMdiManager_SelectedPageChanged(object sender, EventArgs e) {


			// Unsubscribes from the previous form before switching, so a form in a background tab
			// can no longer toggle ribbon buttons and no form is subscribed twice.
			if (this.AktivePage != null) {
				//entferne den EventHandler von der aktuell aktiven Seite...
				this.AktivePage.ButtonStatesChanged -= new EventHandler(ModuleForm_ButtonStatesChanged);
				this.AktivePage = null;
			}

			//handle the event
			if (this.tabbedMdiManager.SelectedPage != null) {

				//prüfe, ob der MdiChild ein IModuleForm ist...
				if (this.tabbedMdiManager.SelectedPage.MdiChild is IModuleForm) {

					// Only IModuleForm children are tracked. For any other child, AktivePage stays
					// null and UpdateButtonStates leaves all form-bound buttons disabled.
					this.AktivePage = this.tabbedMdiManager.SelectedPage.MdiChild as IModuleForm;
					this.AktivePage.ButtonStatesChanged += new EventHandler(ModuleForm_ButtonStatesChanged);
				}

			}

			// Runs even when SelectedPage is null, for example after the last tab closes, so every
			// form-bound button is switched off.
			this.UpdateButtonStates();
		}

		void ModuleForm_ButtonStatesChanged(object sender, EventArgs e) {

			// The active form signals that its capability flags changed, so the ribbon is
			// recomputed from them.
			this.UpdateButtonStates();
		}

		private void UpdateButtonStates() {

			// Paired with ResumeLayout at the end of this method; everything in between is reset
			// and then selectively re-enabled.
			this.SuspendLayout();


			//Standardbuttons ausschalten.
			this.btnPrint.Enabled = false;
			// Every form-bound button is disabled first, so a button ends up enabled only if the
			// current form reports the capability. Undo/redo and the login buttons are managed
			// elsewhere.
			this.btnPrintPreview.Enabled = false;
			this.btnSave.Enabled = false;
			this.btnExport.Enabled = false;
			
			this.btnShowArtikelDetails.Enabled = false;
			this.btnOpenBestellerfassung.Enabled = false;
			this.btnCopyToMerkliste.Enabled = false;
			this.btnCopyToSammeltopf.Enabled = false;

			this.btnVertikalVerteilen.Enabled = false;
			this.btnHorizontalVerteilen.Enabled = false;
			this.btnGlobalVerteilen.Enabled = false;
			this.btnSubmitOrder.Enabled = false;

			this.btnOpenSammeltopfBestellerfassung.Enabled = false;


			//prüfe, ob der MdiChild ein IModuleForm ist...
			if (this.tabbedMdiManager.SelectedPage != null) {

				//ist dies ein ModuleForm ?
				if (this.tabbedMdiManager.SelectedPage.MdiChild is IModuleForm) {

					// Reads the selected tab's form again rather than using AktivePage; both come
					// from the same SelectedPage.MdiChild.
					IModuleForm _frm = this.tabbedMdiManager.SelectedPage.MdiChild as IModuleForm;

					//Kopiere die boolschen ModuleForm-Werte auf die Ebene der Formularbuttons.
					if (_frm.SupportsSave) this.btnSave.Enabled = true;
					if (_frm.SupportsPrint) this.btnPrint.Enabled = true;
					if (_frm.SupportsPrintPreview) this.btnPrintPreview.Enabled = true;
					if (_frm.SupportsExport) this.btnExport.Enabled = true;
					if (_frm.SupportsShowArtikelDetails) this.btnShowArtikelDetails.Enabled = true;

					//Prüfe, ob das Formular ein IArtikelSuchForm

					if (_frm is IArtikelSuchForm) {

						// The article-search capabilities are checked only when the form also
						// implements IArtikelSuchForm; otherwise those four buttons stay disabled.
						IArtikelSuchForm _artikelsuchform = _frm as IArtikelSuchForm;

						if (_artikelsuchform.CanOpenArtikelBestellerfassung) this.btnOpenBestellerfassung.Enabled = true;
						if (_artikelsuchform.CanCopyArtikelToMerkliste) this.btnCopyToMerkliste.Enabled = true;
						if (_artikelsuchform.CanCopyArtikelToSammeltopf) this.btnCopyToSammeltopf.Enabled = true;
						if (_artikelsuchform.CanOpenSammeltopfBestellerfassung) this.btnOpenSammeltopfBestellerfassung.Enabled = true;

					}

					//Prüfe, ob das Formular ein IBestellerfassungForm ist.
					if (_frm is IBestellerfassungForm) {

						// The distribution and send buttons are enabled only for
						// IBestellerfassungForm, each through its own flag.
						IBestellerfassungForm _bestellerfassungform = _frm as IBestellerfassungForm;

						if (_bestellerfassungform.CanAssignGlobal) this.btnGlobalVerteilen.Enabled = true;
                        if (_bestellerfassungform.CanAssignHorizontal) this.btnHorizontalVerteilen.Enabled = true;
                        if (_bestellerfassungform.CanAssignVertical) this.btnVertikalVerteilen.Enabled = true;
                        if (_bestellerfassungform.CanSendOrder) this.btnSubmitOrder.Enabled = true;
					}

				} //if IModuleForm...
			}//if... SelectedPage != null

			this.ResumeLayout();
		}

		#endregion




		#region ApplicationMenu Buttoneventhandler

		private void btnExit_ItemClick(object sender, ItemClickEventArgs e) {
			// Close raises FormClosing, which stores the quick access toolbar position.
			this.Close();
		}

		private void btnExitButton_Click(object sender, EventArgs e) {
			// Reached from the Beenden button in the application menu's bottom pane.
			this.Close();
		}

		private void btnSettings_Click(object sender, EventArgs e) {

			
		}
		#endregion


		#region mru-List Eventbeahndler


		private void mruListControl1_FileClicked(object sender, MruFileEventArgs e) {

			// Hides the application menu before opening, so the popup holding the MRU list does
			// not stay open over the file being opened.
			this.appMenu.HidePopup();
			// Opens the file by the name carried in the MRU event.
			FileManager.OpenFile(e.FileName);

		}
		#endregion

		#region Undo-Event Buttons

		private void undoHandler1_CanUndoStateChanged(object sender, EventArgs e) {

			//Zustand der Undobuttons synchronisieren

			this.btnUndo.Enabled = this.undoHandler1.CanUndo;
			this.btnRedo.Enabled = this.undoHandler1.CanRedo;
		}

		private void btnUndo_ItemClick(object sender, ItemClickEventArgs e) {

			// Undo and Redo act on the shared undoHandler1, not on AktivePage.
			this.undoHandler1.Undo();
		}

		private void btnRedo_ItemClick(object sender, ItemClickEventArgs e) {

			this.undoHandler1.Redo();
		}

		private void tabbedMdiManager_PageAdded(object sender, DevExpress.XtraTabbedMdi.MdiTabPageEventArgs e) {

			//Fügt den UndoHandler allen IModuleForms zu, die noch keinen eigenen haben.
			if (e.Page != null && e.Page.MdiChild != null) {

				if (e.Page.MdiChild is IModuleForm) {

					IModuleForm _modulform = e.Page.MdiChild as IModuleForm;

					// Assigns the shared handler only when the form has none, so forms that bring
					// their own UndoManager keep it.
					if (_modulform.UndoManager == null) {
						_modulform.UndoManager = this.undoHandler1;
					}

				}

			}
		}
		#endregion



		private void btnOpenFile_ItemClick(object sender, ItemClickEventArgs e) {

			// Uses the parameterless overload, unlike the MRU path, which passes a file name.
			FileManager.OpenFile();
		}

		private void btnLogin_ItemClick(object sender, ItemClickEventArgs e) {

			AnmeldungForm _frm = new AnmeldungForm();
			// The dialog result is not read here. The ribbon changes only when LieferantenManager
			// raises LieferantChanged.
			_frm.ShowDialog();
		}

		private void btnLogout_ItemClick(object sender, ItemClickEventArgs e) {

			if (LieferantenManager.Instance.CurrentLieferant != null) {
				// Logs out on the web service while the supplier reference is still available,
				// then clears CurrentLieferant.
				LieferantenManager.Instance.CurrentLieferant.WebService.Logout();
				LieferantenManager.Instance.CurrentLieferant = null;
			}

		}

		private void RibbonMainForm_Shown(object sender, EventArgs e) {

			// Replays the supplier handler once the window is shown, so the title, status bar,
			// taskbar overlay and buttons reflect the login state at startup. The Shown sender and
			// args are passed through, and the handler does not use them.
			LieferantenManager_LieferantChanged(sender, e);

		}

		/// <summary>
		/// Setzt das Panellayout entsprechend des Elements in dem UserSettings-Formular
		/// </summary>
		private void SetUserLayout() {

			// Set before any visibility changes so the VisibilityChanged handlers skip writing
			// settings back while the saved values are applied.
			this.LoadingLayout = true;
			this.SuspendLayout();
			if (UserSettings.CurrentUserSettings.LayoutSettings.ShowDynamicHelp) {
				this.dpDynamicHelp.Visibility = DockVisibility.Visible;
			} else {
				this.dpDynamicHelp.Visibility = DockVisibility.Hidden;
			}

			// Uses the same style-to-visibility mapping as the planner in SetButtonStates; enum
			// values not listed leave the panel unchanged.
			switch (UserSettings.CurrentUserSettings.LayoutSettings.MerklistenPanelVisibilty) {
				case PanelDisplayStyle.DockTab:
					this.dpMerklisten.Visibility = DockVisibility.Visible;
					break;
				case PanelDisplayStyle.DockFill:
					this.dpMerklisten.Visibility = DockVisibility.Hidden;
					break ;
				case PanelDisplayStyle.DockAnchor:
					this.dpMerklisten.Visibility = DockVisibility.AutoHide;
					break;
			}

			
			// The planner layout is restored only when a supplier is current; otherwise
			// SetButtonStates has already hidden the panel.
			if (LieferantenManager.Instance.CurrentLieferant != null) {
				
				switch (UserSettings.CurrentUserSettings.LayoutSettings.PlanerPanelVisibility) {
					case PanelDisplayStyle.DockTab:
						this.dpPlaner.Visibility = DockVisibility.Visible;
						break;
					case PanelDisplayStyle.DockFill:
						this.dpPlaner.Visibility = DockVisibility.Hidden;
						break;
					case PanelDisplayStyle.DockAnchor:
						this.dpPlaner.Visibility = DockVisibility.AutoHide;
						break;
				}
			}

			// Restores the quick access toolbar position; RibbonMainForm_FormClosing writes it
			// back on exit.
			if (UserSettings.CurrentUserSettings.LayoutSettings.ShowQuickAccessBarBelowRibbon)
				this.Ribbon.ToolbarLocation = RibbonQuickAccessToolbarLocation.Below;
			else
				this.Ribbon.ToolbarLocation = RibbonQuickAccessToolbarLocation.Above;


			// Cleared before ResumeLayout, so later user changes are stored again.
			this.LoadingLayout = false;
			this.ResumeLayout();
		}


		private void RibbonMainForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Only the toolbar position is saved on closing; panel visibility is saved immediately
			// by the VisibilityChanged handlers. Any position other than Below is stored as false.
			switch (this.Ribbon.ToolbarLocation) {

				case RibbonQuickAccessToolbarLocation.Below:
					UserSettings.CurrentUserSettings.LayoutSettings.ShowQuickAccessBarBelowRibbon = true;
					break;

				default:
					UserSettings.CurrentUserSettings.LayoutSettings.ShowQuickAccessBarBelowRibbon = false;

					break;

			}
		}

		/// <summary>
		/// Lädt die Inhaltslisten, aktualisiert alle geöffneten Formulare (um Optionsanpassungen durchzuführen)
		/// </summary>
		public void ReloadPickupLists() {

			// Every open tab whose child is an IModuleForm refreshes its lists; other children are
			// skipped.
			foreach (DevExpress.XtraTabbedMdi.XtraMdiTabPage _page in this.tabbedMdiManager.Pages) {
				if (_page.MdiChild is IModuleForm) {
					IModuleForm _frm = _page.MdiChild as IModuleForm;

					_frm.UpdatePickupLists();


				}
			}

		}

		////Anzeigen des Einstellungen Formulars
		private void btnSettings_Clicked(object sender, EventArgs e) {
			// btnSettings sits in the application menu's bottom pane, so the menu is closed before
			// the modal dialog opens.
			this.appMenu.HidePopup();

			EinstellungenForm _frm = new EinstellungenForm();
			_frm.ShowDialog();
		}

		#region individuelle Buttoneventhandler
		private void btnSave_ItemClick(object sender, ItemClickEventArgs e) {

			//Prüfe, ob aktuell ein MDI-Child aktviert ist...
			if (this.tabbedMdiManager.SelectedPage != null && this.tabbedMdiManager.SelectedPage.MdiChild is IModuleForm) {

				//Save-Methode des Forms aufrufen
				IModuleForm _frm = this.tabbedMdiManager.SelectedPage.MdiChild as IModuleForm;
				// Saves through the selected tab's form; with no tab or a non-module child, the
				// click does nothing.
				_frm.Save();
			}

		}

		private void btnEditPassword_ItemClick(object sender, ItemClickEventArgs e) {
			// The button is enabled only while logged in, as set by SetButtonStates.
			Passwort.SetNewPassword();
		}


		/// <summary>
		/// Prüft auf Updates.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUpdatesSuchen_ItemClick(object sender, ItemClickEventArgs e) {

			// Starts the self-update check with UpdateType.GeschlosseneQuelle.
			AutoUpdater.CheckForSelfUpdate(UpdateType.GeschlosseneQuelle);
		}

		private void btnAbbout_ItemClick(object sender, ItemClickEventArgs e) {

			AboutBox _frm = new AboutBox();
			_frm.ShowDialog();
		}

		/// <summary>
		/// Öffnet ein Formular zum Exportieren von Rechnungen
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRechnungen_ItemClick(object sender, ItemClickEventArgs e) {

			RechnungsExportForm _frm = new RechnungsExportForm();
			// As an MDI child, the form appears as a tab through tabbedMdiManager, which triggers
			// PageAdded and SelectedPageChanged.
			_frm.MdiParent = this;
			_frm.Show();
		}

		private void btnNeueBestellung_ItemClick(object sender, ItemClickEventArgs e) {

			// Opens a Bestellerfassung with an empty article list, 0 and the title "Neue
			// Bestellung".
			Bestellungen.OpenBestellerfassung(new List<IArtikel>(), 0, "Neue Bestellung");
		}

        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e) {

            Process _pr = new Process();
            // Starting a .chm path with the default UseShellExecute hands the file to the viewer
            // registered for that type. Mono tries to run the file itself and does not fall back to
            // xdg-open ("Access denied"), so there the file is handed to xdg-open.
            _pr.StartInfo.FileName = DefaultDirectories.ApplicationPath + Path.DirectorySeparatorChar + "BCHelp.chm";
            // Example on Unix: FileName "/opt/app/BCHelp.chm" becomes Arguments
            // "\"/opt/app/BCHelp.chm\"" with FileName "xdg-open". The quotes keep a path
            // containing spaces as one argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix) {
                _pr.StartInfo.Arguments = "\"" + _pr.StartInfo.FileName + "\"";
                _pr.StartInfo.FileName = "xdg-open";
            }
            _pr.Start();
     
        }

		private void btnLivesupport_ItemClick(object sender, ItemClickEventArgs e) {
			// Delegates entirely to LiveSupportManager.
			LiveSupportManager.StartQuickSupport();
		}

		#endregion

		#region toolbarButtons
		private void btnShowArtikelDetails_ItemClick(object sender, ItemClickEventArgs e) {

			// AktivePage is null when no module tab is selected, and then the click does nothing.
			if (this.AktivePage != null) {
				this.AktivePage.ShowArtikelDetails();
			}
		}

		private void btnCopyToSammeltopf_ItemClick(object sender, ItemClickEventArgs e) {
			// The type test guards the cast. The button is normally enabled only when
			// UpdateButtonStates found the matching IArtikelSuchForm flag on this same form.
			if (this.AktivePage is IArtikelSuchForm) {
				IArtikelSuchForm _frm = this.AktivePage as IArtikelSuchForm;

				_frm.CopyArtikelToSammeltopf();
			}
		}

		private void btnCopyToMerkliste_ItemClick(object sender, ItemClickEventArgs e) {
			if (this.AktivePage is IArtikelSuchForm) {
				IArtikelSuchForm _frm = this.AktivePage as IArtikelSuchForm;

				_frm.CopyArtikelToMerkliste();
			}
		}

		private void btnOpenBestellerfassung_ItemClick(object sender, ItemClickEventArgs e) {
			if (this.AktivePage is IArtikelSuchForm) {
				IArtikelSuchForm _frm = this.AktivePage as IArtikelSuchForm;

				_frm.OpenArtikelBestellerfassung();
			}
		}

		private void btnOpenSammeltopfBestellerfassung_ItemClick(object sender, ItemClickEventArgs e) {

			if (this.AktivePage is IArtikelSuchForm) {
				IArtikelSuchForm _frm = this.AktivePage as IArtikelSuchForm;
				_frm.OpenSammeltopfBestellerfassung();
			}
		}

		private void btnSubmitOrder_ItemClick(object sender, ItemClickEventArgs e) {

			// The order actions apply only when the active form implements IBestellerfassungForm;
			// otherwise the click does nothing.
			if (this.AktivePage is IBestellerfassungForm) {
				IBestellerfassungForm _frm = this.AktivePage as IBestellerfassungForm;

				_frm.SendOrder();
			}

		}

		private void btnVertikalVerteilen_ItemClick(object sender, ItemClickEventArgs e) {

			if (this.AktivePage is IBestellerfassungForm) {
				IBestellerfassungForm _frm = this.AktivePage as IBestellerfassungForm;

				_frm.AssignVertical();
			}
		}

		private void btnHorizontalVerteilen_ItemClick(object sender, ItemClickEventArgs e) {

			if (this.AktivePage is IBestellerfassungForm) {
				IBestellerfassungForm _frm = this.AktivePage as IBestellerfassungForm;

				_frm.AssignHorizontal();
			}
		}

		private void btnGlobalVerteilen_ItemClick(object sender, ItemClickEventArgs e) {

			if (this.AktivePage is IBestellerfassungForm) {
				IBestellerfassungForm _frm = this.AktivePage as IBestellerfassungForm;

				_frm.AssignGlobal();
			}
		}


		/// <summary>
		/// Ruft die Print-Methode des aktiven MDI-Child-Windows auf
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_ItemClick(object sender, ItemClickEventArgs e) {


			// Print, preview and export go to AktivePage, the form whose flags enabled these
			// buttons.
			if (this.AktivePage != null) {
				this.AktivePage.Print();
			}
		}

		private void btnPrintPreview_ItemClick(object sender, ItemClickEventArgs e) {


			if (this.AktivePage != null) {
				this.AktivePage.PrintPreview();
			}
		}

		private void btnExport_ItemClick(object sender, ItemClickEventArgs e) {

			if (this.AktivePage != null) {
				this.AktivePage.Export();
			}
		}

		private void btnOffeneBestellungen_ItemClick(object sender, ItemClickEventArgs e) {


			// The constructor flag is true for Offene Bestellungen and false for Gelieferte Ware;
			// the two handlers differ only in this value.
			BestellungenSuchForm _frm = new BestellungenSuchForm(true);
			_frm.MdiParent = this;
			_frm.Show();

		}

		private void btnAlteBestellungen_ItemClick(object sender, ItemClickEventArgs e) {

			// Opened as an MDI child, like the open-orders search.
			BestellungenSuchForm _frm = new BestellungenSuchForm(false);
			_frm.MdiParent = this;
			_frm.Show();
		}
		#endregion
	}
}
