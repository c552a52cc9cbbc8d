/*
 * Hosts the order entry grid (SpreadSheetBestellerfassung) for a set of branches and items, and
 * keeps the order quantities in a SpreadSheetData manager. Load builds the grid control from the
 * manager and the Artikel, KundenAdressen and PlanerId values. Shown then fills in planner
 * quantities from the server, unless LoadData has already supplied a filled manager. Toolbar
 * buttons and the interface members both pass commands to the grid control. Whenever the branch or
 * item set changes, positions are regenerated in the manager and the grid is rebuilt. SendOrder
 * submits every order block, updates cells from the booking protocol and prints, and FormClosing
 * asks for confirmation until a send has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using Rallerel.Bestellclient.Funktionen;
using Rallerel.Bestellclient.App.Shared.Bestellerfassung;
using Rallerel.Bestellclient.App.Shared.Formulare;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Undo;
using Rallerel.Bestellclient.App.Shared.WindowsApi;
using DevExpress.XtraEditors;

namespace Rallerel.Bestellclient.Formulare
{
	/// <summary>
	/// Zusammenfassung für BestellerfassungForm.
	/// </summary>
	public class BestellerfassungForm : DevExpress.XtraEditors.XtraForm, IBestellerfassungForm, IModuleForm
	{
		/// <summary>
		/// Fills the form and later receives the grid control, which is docked to fill whatever
		/// space the left button strip and the bottom send bar leave free.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl pnlErfassung;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton btnSendBestellung;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.SimpleButton btnAlle;
		private DevExpress.XtraEditors.SimpleButton btnVertikal;
		private DevExpress.XtraEditors.SimpleButton btnHorizontal;
		private Rallerel.Bestellclient.App.Shared.Panel.Help.DynamicHelpProvider dynamicHelpProvider1;
		private SimpleButton btnSpinView;
		private SimpleButton btnDisplayConfig;
		private SimpleButton btnAddFiliale;
		private SimpleButton btnAddArtikel;
		private SimpleButton btnRemoveArtikel;
		private SimpleButton btnViewDetails;
		private bool _CanShowArtikelDetails;
		/// <summary>
		/// Stays null until Load creates it in CreateSpredSheetErfassung, which is why the
		/// delegating members check it before use.
		/// </summary>
		private SpreadSheetBestellerfassung ErfassungsControl;

		/// <summary>
		/// Only the designer controls are built here. The grid control is created later, in Load.
		/// </summary>
		public BestellerfassungForm()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer's components container is disposed here. The grid control and
			// buttons are children of this form and are disposed with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestellerfassungForm));
			this.pnlErfassung = new DevExpress.XtraEditors.PanelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.btnAlle = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddFiliale = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveArtikel = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddArtikel = new DevExpress.XtraEditors.SimpleButton();
			this.btnVertikal = new DevExpress.XtraEditors.SimpleButton();
			this.btnDisplayConfig = new DevExpress.XtraEditors.SimpleButton();
			this.btnSpinView = new DevExpress.XtraEditors.SimpleButton();
			this.btnHorizontal = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.btnSendBestellung = new DevExpress.XtraEditors.SimpleButton();
			this.dynamicHelpProvider1 = new Rallerel.Bestellclient.App.Shared.Panel.Help.DynamicHelpProvider(this.components);
			this.btnViewDetails = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlErfassung)).BeginInit();
			this.pnlErfassung.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlErfassung
			// 
			this.pnlErfassung.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlErfassung.Controls.Add(this.panelControl3);
			this.pnlErfassung.Controls.Add(this.panelControl2);
			this.pnlErfassung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.pnlErfassung, 0);
			this.pnlErfassung.Location = new System.Drawing.Point(0, 0);
			this.pnlErfassung.Name = "pnlErfassung";
			this.pnlErfassung.Size = new System.Drawing.Size(636, 438);
			this.pnlErfassung.TabIndex = 2;
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.btnAlle);
			this.panelControl3.Controls.Add(this.btnViewDetails);
			this.panelControl3.Controls.Add(this.btnAddFiliale);
			this.panelControl3.Controls.Add(this.btnRemoveArtikel);
			this.panelControl3.Controls.Add(this.btnAddArtikel);
			this.panelControl3.Controls.Add(this.btnVertikal);
			this.panelControl3.Controls.Add(this.btnDisplayConfig);
			this.panelControl3.Controls.Add(this.btnSpinView);
			this.panelControl3.Controls.Add(this.btnHorizontal);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.panelControl3, 0);
			this.panelControl3.Location = new System.Drawing.Point(0, 0);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(48, 403);
			this.panelControl3.TabIndex = 1;
			// 
			// btnAlle
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnAlle, 0);
			this.btnAlle.Image = global::Rallerel.Bestellclient.Images24.table2_selection_all;
			this.btnAlle.Location = new System.Drawing.Point(8, 166);
			this.btnAlle.Name = "btnAlle";
			this.btnAlle.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem1.Text = "Mege global verteilen";
			toolTipItem1.Appearance.Image = global::Rallerel.Bestellclient.Images48.table2_selection_all;
			toolTipItem1.Appearance.Options.UseImage = true;
			toolTipItem1.Image = global::Rallerel.Bestellclient.Images48.table2_selection_all;
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Verteilt die gewählte Menge  auf alle Datensätze in der Bestellerfassung";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.btnAlle.SuperTip = superToolTip1;
			this.btnAlle.TabIndex = 0;
			this.btnAlle.Text = "Menge global verteilen";
			this.btnAlle.Click += new System.EventHandler(this.btnAlle_Click);
			// 
			// btnAddFiliale
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnAddFiliale, 0);
			this.btnAddFiliale.Image = global::Rallerel.Bestellclient.Images24.house_checkbox_checked;
			this.btnAddFiliale.Location = new System.Drawing.Point(8, 283);
			this.btnAddFiliale.Name = "btnAddFiliale";
			this.btnAddFiliale.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem2.Text = "Filialen auswählen";
			toolTipItem2.Appearance.Image = global::Rallerel.Bestellclient.Images48.house_checkbox_checked;
			toolTipItem2.Appearance.Options.UseImage = true;
			toolTipItem2.Image = global::Rallerel.Bestellclient.Images48.house_checkbox_checked;
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = "Öffnet die Filialauswahl.\r\nHier haben Sie die möglichkeit Filialen hinzuzufügen o" +
    "der wieder zu entfernen";
			superToolTip2.Items.Add(toolTipTitleItem2);
			superToolTip2.Items.Add(toolTipItem2);
			this.btnAddFiliale.SuperTip = superToolTip2;
			this.btnAddFiliale.TabIndex = 0;
			this.btnAddFiliale.Text = "Filialen auswählen";
			this.btnAddFiliale.Click += new System.EventHandler(this.btnAddFiliale_Click);
			// 
			// btnRemoveArtikel
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnRemoveArtikel, 0);
			this.btnRemoveArtikel.Image = global::Rallerel.Bestellclient.Images24.box_closed_delete;
			this.btnRemoveArtikel.Location = new System.Drawing.Point(8, 244);
			this.btnRemoveArtikel.Name = "btnRemoveArtikel";
			this.btnRemoveArtikel.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem3.Text = "Artikel entfernen";
			toolTipItem3.Appearance.Image = global::Rallerel.Bestellclient.Images48.box_closed_delete;
			toolTipItem3.Appearance.Options.UseImage = true;
			toolTipItem3.Image = global::Rallerel.Bestellclient.Images48.box_closed_delete;
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = "Entfernt den Artikel dessen Zeile bzw Spalte gerade aktiv ist";
			superToolTip3.Items.Add(toolTipTitleItem3);
			superToolTip3.Items.Add(toolTipItem3);
			this.btnRemoveArtikel.SuperTip = superToolTip3;
			this.btnRemoveArtikel.TabIndex = 0;
			this.btnRemoveArtikel.Text = "Artikel entfernen";
			this.btnRemoveArtikel.Click += new System.EventHandler(this.btnRemoveArtikel_Click);
			// 
			// btnAddArtikel
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnAddArtikel, 0);
			this.btnAddArtikel.Image = global::Rallerel.Bestellclient.Images24.box_closed_add;
			this.btnAddArtikel.Location = new System.Drawing.Point(8, 205);
			this.btnAddArtikel.Name = "btnAddArtikel";
			this.btnAddArtikel.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem4.Text = "Artikel hinzufügen";
			toolTipItem4.Appearance.Image = global::Rallerel.Bestellclient.Images48.box_closed_add;
			toolTipItem4.Appearance.Options.UseImage = true;
			toolTipItem4.Image = global::Rallerel.Bestellclient.Images48.box_closed_add;
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = "Öffnet einen Dialog zur Artikelsuche.\r\nHier können Sie die gewünschten Artikel ma" +
    "rkieren und in die Erfassung übertragen.";
			superToolTip4.Items.Add(toolTipTitleItem4);
			superToolTip4.Items.Add(toolTipItem4);
			this.btnAddArtikel.SuperTip = superToolTip4;
			this.btnAddArtikel.TabIndex = 0;
			this.btnAddArtikel.Text = "Artikel hinzufügen";
			this.btnAddArtikel.Click += new System.EventHandler(this.btnAddArtikel_Click);
			// 
			// btnVertikal
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnVertikal, 0);
			this.btnVertikal.Image = global::Rallerel.Bestellclient.Images24.table2_selection_column;
			this.btnVertikal.Location = new System.Drawing.Point(8, 128);
			this.btnVertikal.Name = "btnVertikal";
			this.btnVertikal.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem5.Text = "Menge vertikal verteilen";
			toolTipItem5.Appearance.Image = global::Rallerel.Bestellclient.Images48.table2_selection_column;
			toolTipItem5.Appearance.Options.UseImage = true;
			toolTipItem5.Image = global::Rallerel.Bestellclient.Images48.table2_selection_column;
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = "Verteilt die gewählte Menge  auf alle Datensätze in der gewählten Spalte";
			superToolTip5.Items.Add(toolTipTitleItem5);
			superToolTip5.Items.Add(toolTipItem5);
			this.btnVertikal.SuperTip = superToolTip5;
			this.btnVertikal.TabIndex = 0;
			this.btnVertikal.Text = "Menge vertikal verteilen";
			this.btnVertikal.Click += new System.EventHandler(this.btnVertikal_Click);
			// 
			// btnDisplayConfig
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnDisplayConfig, 0);
			this.btnDisplayConfig.Image = global::Rallerel.Bestellclient.Images24.table2_information;
			this.btnDisplayConfig.Location = new System.Drawing.Point(8, 12);
			this.btnDisplayConfig.Name = "btnDisplayConfig";
			this.btnDisplayConfig.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem6.Text = "Bezeichnungen Konfigurieren";
			toolTipItem6.Appearance.Image = global::Rallerel.Bestellclient.Images48.table2_information;
			toolTipItem6.Appearance.Options.UseImage = true;
			toolTipItem6.Image = global::Rallerel.Bestellclient.Images48.table2_information;
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = "Öffnet einen Dialog in welchem Sie die genaue Darstellung der Spalten und Zeilenb" +
    "ezeichnung konfigurieren können";
			superToolTip6.Items.Add(toolTipTitleItem6);
			superToolTip6.Items.Add(toolTipItem6);
			this.btnDisplayConfig.SuperTip = superToolTip6;
			this.btnDisplayConfig.TabIndex = 0;
			this.btnDisplayConfig.Text = "Bezeichnungen konfigurieren";
			this.btnDisplayConfig.Click += new System.EventHandler(this.btnDisplayConfig_Click);
			// 
			// btnSpinView
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSpinView, 0);
			this.btnSpinView.Image = global::Rallerel.Bestellclient.Images24.table2_replace;
			this.btnSpinView.Location = new System.Drawing.Point(8, 51);
			this.btnSpinView.Name = "btnSpinView";
			this.btnSpinView.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem7.Text = "Ansicht drehen";
			toolTipItem7.Appearance.Image = global::Rallerel.Bestellclient.Images48.table2_replace;
			toolTipItem7.Appearance.Options.UseImage = true;
			toolTipItem7.Image = global::Rallerel.Bestellclient.Images48.table2_replace;
			toolTipItem7.LeftIndent = 6;
			toolTipItem7.Text = "Vertauscht die Filial und die Artikelachse in der Bestellerfassung";
			superToolTip7.Items.Add(toolTipTitleItem7);
			superToolTip7.Items.Add(toolTipItem7);
			this.btnSpinView.SuperTip = superToolTip7;
			this.btnSpinView.TabIndex = 0;
			this.btnSpinView.Text = "Ansicht drehen";
			this.btnSpinView.ToolTip = "Dreht die Achsen der Bestellerfassung";
			this.btnSpinView.Click += new System.EventHandler(this.btnSpinView_Click);
			// 
			// btnHorizontal
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnHorizontal, 0);
			this.btnHorizontal.Image = global::Rallerel.Bestellclient.Images24.table2_selection_row;
			this.btnHorizontal.Location = new System.Drawing.Point(8, 90);
			this.btnHorizontal.Name = "btnHorizontal";
			this.btnHorizontal.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem8.Text = "Menge Horizontal verteilen";
			toolTipItem8.Appearance.Image = global::Rallerel.Bestellclient.Images48.table2_selection_row;
			toolTipItem8.Appearance.Options.UseImage = true;
			toolTipItem8.Image = global::Rallerel.Bestellclient.Images48.table2_selection_row;
			toolTipItem8.LeftIndent = 6;
			toolTipItem8.Text = "Verteilt die gewählte Menge  auf alle Datensätze in der gewählten Reihe";
			superToolTip8.Items.Add(toolTipTitleItem8);
			superToolTip8.Items.Add(toolTipItem8);
			this.btnHorizontal.SuperTip = superToolTip8;
			this.btnHorizontal.TabIndex = 0;
			this.btnHorizontal.Text = "Menge horizontal verteilen";
			this.btnHorizontal.Click += new System.EventHandler(this.btnHorizontal_Click);
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.btnSendBestellung);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.panelControl2, 0);
			this.panelControl2.Location = new System.Drawing.Point(0, 403);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(636, 35);
			this.panelControl2.TabIndex = 0;
			// 
			// btnSendBestellung
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnSendBestellung, 0);
			this.btnSendBestellung.Image = global::Rallerel.Bestellclient.Images16.shopping_cart_ok;
			this.btnSendBestellung.Location = new System.Drawing.Point(10, 5);
			this.btnSendBestellung.Name = "btnSendBestellung";
			this.btnSendBestellung.Size = new System.Drawing.Size(146, 23);
			this.btnSendBestellung.TabIndex = 0;
			this.btnSendBestellung.Text = "Bestellung absenden";
			this.btnSendBestellung.Click += new System.EventHandler(this.btnSendBestellung_Click);
			// 
			// btnViewDetails
			// 
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this.btnViewDetails, 0);
			this.btnViewDetails.Image = global::Rallerel.Bestellclient.Images24.film_view;
			this.btnViewDetails.Location = new System.Drawing.Point(8, 322);
			this.btnViewDetails.Name = "btnViewDetails";
			this.btnViewDetails.Size = new System.Drawing.Size(33, 33);
			toolTipTitleItem9.Text = "Artikeldetails anzeigen";
			toolTipItem9.Appearance.Image = global::Rallerel.Bestellclient.Images48.film_view;
			toolTipItem9.Appearance.Options.UseImage = true;
			toolTipItem9.Image = global::Rallerel.Bestellclient.Images48.film_view;
			toolTipItem9.LeftIndent = 6;
			toolTipItem9.Text = "Öffnet ein Formular mit Detailinformationen zum gewählten Artikel";
			superToolTip9.Items.Add(toolTipTitleItem9);
			superToolTip9.Items.Add(toolTipItem9);
			this.btnViewDetails.SuperTip = superToolTip9;
			this.btnViewDetails.TabIndex = 0;
			this.btnViewDetails.Text = "Artikeldetails anzeigen";
			this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
			// 
			// BestellerfassungForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(636, 438);
			this.Controls.Add(this.pnlErfassung);
			this.dynamicHelpProvider1.SetDynamicHelpContextID(this, 0);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BestellerfassungForm";
			this.Text = "Bestellerfassung";
			this.Load += new System.EventHandler(this.BestellerfassungForm_Load);
			this.Shown += new System.EventHandler(this.BestellerfassungForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BestellerfassungForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pnlErfassung)).EndInit();
			this.pnlErfassung.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Owns dynamicHelpProvider1, which is created with this container in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Defaults to true, so planner quantities are loaded on Shown unless LoadData ran.
		/// </summary>
		private bool _LoadBestellmengen = true;
		private IUndoHandler _UndoManager = null;
		/// <summary>
		/// Starts as an empty manager, so the form also works when LoadData is never called.
		/// </summary>
		private SpreadSheetData BestellungManager = new SpreadSheetData();

		public void UpdatePickupLists()
		{

		}

		/// <summary>
		/// Only the private setter changes this flag, and the setter also enables or disables
		/// btnViewDetails.
		/// </summary>
		public bool CanShowArtikelDetails
		{
			get
			{
				return _CanShowArtikelDetails;
			}
			// Setting this also keeps the details button's Enabled state in step with the flag.
			private set
			{
				_CanShowArtikelDetails = value;
				btnViewDetails.Enabled = value;
			}
		}
		/// <summary>
		/// Returns false until Load has created the grid control, and the control's own answer
		/// after that.
		/// </summary>
		public bool CanAssignVertical
		{
			get
			{
				if (ErfassungsControl != null)
				{
					return ErfassungsControl.CanAssignVertical;
				}
				return false;
			}
		}

		/// <summary>
		/// Same pattern as CanAssignVertical: false until the grid control exists.
		/// </summary>
		public bool CanAssignHorizontal
		{
			get
			{
				if (ErfassungsControl != null)
				{
					return ErfassungsControl.CanAssignHorizontal;
				}
				return false;
			}
		}

		/// <summary>
		/// Same pattern: false until the grid control exists.
		/// </summary>
		public bool CanAssignGlobal
		{
			get
			{
				if (ErfassungsControl != null)
				{
					return ErfassungsControl.CanAssignGlobal;
				}
				return false;
			}
		}

		/// <summary>
		/// Always true. The real checks (login, quantity above 0, confirmation) happen in
		/// SendOrder.
		/// </summary>
		public bool CanSendOrder
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Does nothing until Load has created the grid control. Distributing the quantity along a
		/// column is left to the control.
		/// </summary>
		public void AssignVertical()
		{
			if (ErfassungsControl != null)
			{
				ErfassungsControl.AssignVertikal();
			}
		}

		/// <summary>
		/// Swaps the branch and item axes in the grid control, and does nothing before Load.
		/// </summary>
		public void SpinView()
		{
			if (ErfassungsControl != null)
			{
				ErfassungsControl.SpinView();
			}
		}

		/// <summary>
		/// Does nothing before Load. Distributing the quantity along a row is left to the control.
		/// </summary>
		public void AssignHorizontal()
		{
			if (ErfassungsControl != null)
			{
				ErfassungsControl.AssignHorizontal();
			}
		}

		/// <summary>
		/// Does nothing before Load. Distributing the quantity over all cells is left to the
		/// control.
		/// </summary>
		public void AssignGlobal()
		{
			if (ErfassungsControl != null)
			{
				ErfassungsControl.AssignGlobal();
			}
		}

		public void SendOrder()
		{
			// Sending needs a selected supplier whose web service session is logged in. Otherwise
			// only the login-required dialog is shown and nothing is sent.
			if ((LieferantenManager.Instance.CurrentLieferant != null) && LieferantenManager.Instance.CurrentLieferant.WebService.IsLoggedIn)
			{
				// This word is put into the confirmation question, so the user can tell a normal
				// order from a planner order.
				string fragetext = "Bestellung";

				// Any positive PlanerId only changes the wording of the confirmation question.
				if (PlanerId > 0)
				{
					fragetext = "Planerbestellung";
				}


				//Prüfen ob gültige Menge eingegeben wurde
				bool mengeVorhanden = false;
				// Looks for at least one position with a quantity above 0. It leaves both loops on
				// the first hit. With no orders or only zero quantities, nothing is sent and the
				// user is told to enter one.
				foreach (DefaultBestellung bestellung in BestellungManager.Bestellung)
				{
					foreach (DefaultBestellPosition bestellPosition in bestellung.DefaultBestellungen)
					{
						if (bestellPosition.Menge > 0)
						{
							mengeVorhanden = true;
							break;
						}
					}

					if (mengeVorhanden)
					{
						break;
					}
				}

				if (mengeVorhanden)
				{

					// The order is sent only if the user answers Yes. Any other answer leaves the
					// grid and the manager unchanged.
					if (TorreviaMessageBox.Show("Möchten Sie die " + fragetext + " wirklich absenden?", "", "Bestellung absenden?", MessageBoxButtons.YesNo, TorreviaMessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Sends all order blocks at once. Everything below depends on the response
						// flags, and their order matters.
						SendOrderResponse response = Funktionen.Bestellungen.SendOrder(BestellungManager.Bestellung.ToArray(), Artikel, KundenAdressen);


						if (response.PrintOrder)
						{
							// Before printing, each protocol entry's cell is set to the booked
							// quantity, so the printout shows what was actually booked. This is
							// done only for non-planner orders (PlanerId 0).
							if (response.RemoveSubmited && BuchungsProtokollEintragListHelper.ContainsErrors(response.Protokoll))
							{
								if (PlanerId == 0)
								{
									foreach (BuchungsProtokollEintrag eintrag in response.Protokoll)
									{
										// GebuchteMenge comes from the booking protocol and
										// temporarily replaces the entered quantity in the
										// manager.
										BestellungManager.SetBestellmenge(eintrag.KundenId, eintrag.FilialId, eintrag.ArtikelId, eintrag.GebuchteMenge);
									}
									// The grid reads these values unbound, so it is refreshed here
									// to show the booked quantities before Print reads them.
									ErfassungsControl.RefreshUnboundData();
								}
							}
							// The print preview opens whenever the response asks for a printout,
							// whether or not there were booking errors.
							ErfassungsControl.Print(true);
						}

						// After printing, the same cells are reset to the unbooked remainder. For
						// example, 10 ordered and 7 booked shows 7 on the printout and leaves 3 in
						// the grid. Moving this step before the print would print the remainders
						// instead.
						if (response.RemoveSubmited && BuchungsProtokollEintragListHelper.ContainsErrors(response.Protokoll))
						{
							if (PlanerId == 0)
							{
								foreach (BuchungsProtokollEintrag eintrag in response.Protokoll)
								{
									BestellungManager.SetBestellmenge(eintrag.KundenId, eintrag.FilialId, eintrag.ArtikelId, eintrag.BestellteMenge-eintrag.GebuchteMenge);
								}
							}
						}
						else
						{
							// The window closes only on success, and only when no errors are being
							// kept for resending. BestellungGesendet is set first so FormClosing
							// does not ask to confirm.
							if (response.SuccessFull)
							{
								// Must be set before Close, because FormClosing reads it to skip
								// the confirmation.
								BestellungGesendet = true;
								this.Close();
							}
						}


					}
				}
				else
				{
					TorreviaMessageBox.Show("Sie müssen mindestens eine Menge größer 0 eingeben", "", "Keine Bestellmenge vorhanden", MessageBoxButtons.OK, TorreviaMessageBoxIcon.Question);
				}

			}
			else
			{
				// Reached when no supplier is selected or its web service session is not logged
				// in.
				DefaultMessages.ShowAnmeldungErfoderlichDialog();
			}
		}

		/// <summary>
		/// These capability flags are fixed values that the host can query, whatever state the form
		/// is in.
		/// </summary>
		public bool SupportsPrint
		{
			get
			{
				return true;
			}
		}

		public bool SupportsPrintPreview
		{
			get
			{
				return true;
			}
		}

		public bool SupportsSave
		{
			get
			{
				return true;
			}
		}

		public bool SupportsSaveAs
		{
			get
			{
				return false;
			}
		}

		public bool SupportsExport
		{
			get
			{
				return false;
			}
		}

		public bool SupportsImport
		{
			get
			{
				return false;
			}
		}

		public bool SupportsShowArtikelDetails
		{
			get
			{
				return false;
			}
		}

		public void ShowArtikelDetails()
		{


		}

		/// <summary>
		/// Passing false prints directly; passing true, as in PrintPreview, opens the preview.
		/// Neither happens before Load.
		/// </summary>
		public void Print()
		{

			if (ErfassungsControl != null)
			{
				ErfassungsControl.Print(false);
			}
		}

		public void PrintPreview()
		{
			if (ErfassungsControl != null)
			{
				ErfassungsControl.Print(true);
			}
		}

		/// <summary>
		/// Works even before Load, because BestellungManager always holds a manager, either the
		/// initial empty one or the one set by LoadData.
		/// </summary>
		public void Save()
		{
			BestellungManager.Save();
		}

		public void SaveAs()
		{

		}

		public void Export()
		{
			if (ErfassungsControl != null)
			{
				ErfassungsControl.ExportView();
			}
		}

		public void Import()
		{
		 
		}

		/// <summary>
		/// Raised only by relaying the grid control's event of the same name, with this form as the
		/// sender.
		/// </summary>
		public event EventHandler ButtonStatesChanged;

		/// <summary>
		/// This is used when quantities are already in the given manager. Clearing
		/// LoadBestellmengen stops Shown from loading planner quantities over them.
		/// </summary>
		public void LoadData(SpreadSheetData manager)
		{
			Artikel = manager.ArtikelListe;
			KundenAdressen = manager.FilialListe;
			PlanerId = manager.PlanerId;
			BestellungManager = manager;
			LoadBestellmengen = false;
		}

		/// <summary>
		/// Public so the host can also clear it directly. That skips the server request in Shown
		/// without supplying a manager.
		/// </summary>
		public bool LoadBestellmengen
		{
			get
			{
				return _LoadBestellmengen;
			}
			set
			{
				_LoadBestellmengen = value;
			}
		}

		/// <summary>
		/// The toolbar handlers call the public interface methods, so a button click and a host
		/// command take the same path.
		/// </summary>
		private void btnSpinView_Click(object sender, EventArgs e)
		{
			this.SpinView();
		}

		private void btnHorizontal_Click(object sender, EventArgs e)
		{
			this.AssignHorizontal();
		}

		private void btnVertikal_Click(object sender, EventArgs e)
		{
			this.AssignVertical();
		}

		private void btnAlle_Click(object sender, EventArgs e)
		{
			this.AssignGlobal();
		}

		private void btnSendBestellung_Click(object sender, EventArgs e)
		{
			this.SendOrder();
		}

		public IUndoHandler UndoManager
		{
			get
			{
				return _UndoManager;
			}
			set
			{
				_UndoManager = value;
			}
		}

		/// <summary>
		/// The control is created first, because SortListings needs the grid control to exist.
		/// </summary>
		private void BestellerfassungForm_Load(object sender, System.EventArgs e)
		{
			CreateSpredSheetErfassung();
			if (ErfassungsControl != null)
			{
				ErfassungsControl.SortListings();
			}
		}

		/// <summary>
		/// This can be called again. The old control is taken off the panel and its handlers are
		/// removed first, so the form does not also react to events from a control it no longer
		/// shows.
		/// </summary>
		private void CreateSpredSheetErfassung()
		{
			if (ErfassungsControl != null)
			{
				pnlErfassung.Controls.Remove(ErfassungsControl);
				RemoveErfassungEvents();
				ErfassungsControl = null;
			}
			SpreadSheetBestellerfassung _erfassungsControl = new SpreadSheetBestellerfassung();
			// The grid prints through the main form's printing system instead of an object of its
			// own.
			_erfassungsControl.DxPrintingSystem = Program.MainForm.DxPrintingSystem;
			// This sets A4 on the main form's shared printing system, so it also affects other
			// users of that object.
			Program.MainForm.DxPrintingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			ErfassungsControl = _erfassungsControl;
			pnlErfassung.Controls.Add(ErfassungsControl);

			ErfassungsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			// In WinForms docking, the control nearest the front is laid out last, so bringing the
			// Fill control forward makes it take only the space left by the docked side and bottom
			// panels.
			ErfassungsControl.BringToFront();

			RegisterErfassungEvents();

			// The lists are handed to the manager before InitGrid, which builds the grid from it.
			if (Artikel != null)
			{
				BestellungManager.ArtikelListe = Artikel;
			}
			if (KundenAdressen != null)
			{
				BestellungManager.FilialListe = KundenAdressen;
			}
			ErfassungsControl.IstPlaner = PlanerId != 0;
			// Genre, label and Warengruppen lists are fetched from the current supplier's web
			// service each time the control is built. Without a supplier, these lists are not set.
			if (LieferantenManager.Instance.CurrentLieferant != null)
			{
				ErfassungsControl.SetGenreListe(LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetGenre());
				ErfassungsControl.SetLabelListe(LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetLabel());
				ErfassungsControl.SetWarengruppenListe(LieferantenManager.Instance.CurrentLieferant.WebService.Artikel.GetWarengruppen());
			}
			// This overload hands the manager to the control. Later rebuilds call InitGrid()
			// without an argument.
			_erfassungsControl.InitGrid(BestellungManager);
		}

		private void RegisterErfassungEvents()
		{
			// These two events link the control to the form: edited cells go into the manager, and
			// button state changes are passed on to the host.
			ErfassungsControl.SetBestellmenge += new SetBestellmengeDelegate(ErfassungsControl_SetBestellmenge);
			ErfassungsControl.ButtonStatesChanged += new EventHandler(ErfassungsControl_ButtonStatesChanged);
		}

		private void RemoveErfassungEvents()
		{
			// Removing with a new delegate works, because delegates compare equal when their
			// target and method match, so these calls detach the handlers added in
			// RegisterErfassungEvents.
			ErfassungsControl.SetBestellmenge -= new SetBestellmengeDelegate(ErfassungsControl_SetBestellmenge);
			ErfassungsControl.ButtonStatesChanged -= new EventHandler(ErfassungsControl_ButtonStatesChanged);
		}

		private void ErfassungsControl_SetBestellmenge(object sender, int kundenId, int filialId, int artikelId,
			int menge)
		{
			// Negative quantities from the grid are dropped. Zero is passed on, so a cell can be
			// cleared.
			if (menge >= 0)
			{
				BestellungManager.SetBestellmenge(kundenId, filialId, artikelId, menge);
			}
		}


		private decimal ErfassungsControl_GetFilialGesamtsumme(object sender, int kundenId, int filialId)
		{
			return BestellungManager.GetFilialGesamtsumme(kundenId, filialId);
		}

		private int ErfassungsControl_GetFilialGesamtmenge(object sender, int kundenId, int filialId)
		{
			return BestellungManager.GetFilialGesamtmenge(kundenId, filialId);
		}

		private int ErfassungsControl_GetBestellmenge(object sender, int kundenId, int filialId, int artikelId)
		{
			return BestellungManager.GetBestellmenge(kundenId, filialId, artikelId);
		}

		private decimal ErfassungsControl_GetArtikelGesamtsumme(object sender, int artikelId)
		{
			return BestellungManager.GetArtikelGesamtsumme(artikelId);
		}

		private int ErfassungsControl_GetArtikelGesamtmenge(object sender, int artikelId)
		{
			return BestellungManager.GetArtikelGesamtmenge(artikelId);
		}

		/// <summary>
		/// The event is raised again with this form as the sender, so the host sees the form rather
		/// than the inner grid control.
		/// </summary>
		private void ErfassungsControl_ButtonStatesChanged(object sender, EventArgs e)
		{
			if (ButtonStatesChanged != null)
			{
				ButtonStatesChanged(this, e);
			}
		}
		

		private List<IArtikel> _Artikel;
		/// <summary>
		/// The new list is passed to the grid control if it exists, and positions are regenerated
		/// in the current manager.
		/// </summary>
		public List<IArtikel> Artikel
		{
			get
			{
				return _Artikel;
			}
			set
			{
				_Artikel = value;
				if (ErfassungsControl != null)
				{
					// Keeps the control's item list in step with the form's list.
					ErfassungsControl.Artikel = value;
				}
				// Positions are regenerated only when the branch list is set as well.
				if (value != null)
				{
					if (KundenAdressen != null)
					{
						BestellungManager.GeneratePositionen(this.KundenAdressen, this.Artikel, PlanerId);
					}
				}
			}
		}

		private List<IKundendaten> _KundenAdressen;
		/// <summary>
		/// Mirrors Artikel, but regenerates positions for any non-null branch list, even when
		/// Artikel is still null.
		/// </summary>
		public List<IKundendaten> KundenAdressen
		{
			get
			{
				return _KundenAdressen;
			}
			set
			{
				_KundenAdressen = value;
				if (ErfassungsControl != null)
				{
					ErfassungsControl.KundenAdressen = value;
				}
				if (value != null)
				{
					BestellungManager.GeneratePositionen(this.KundenAdressen, this.Artikel, PlanerId);
				}
			}
		}

		private int _PlanerId;
		/// <summary>
		/// Stored here and also sent to the control as the planner flag, so that the grid reflects
		/// planner mode once it exists.
		/// </summary>
		public int PlanerId
		{
			get
			{
				return _PlanerId;
			}
			set
			{
				_PlanerId = value;
				if (ErfassungsControl != null)
				{
					ErfassungsControl.IstPlaner = value > 0;
				}
			}
		}

		/// <summary>
		/// This runs on Shown rather than Load, because the grid control is created in Load. It
		/// only runs for planner orders not filled through LoadData. Quantities come from the
		/// server, and RefreshUnboundData is needed so the grid shows them.
		/// </summary>
		private void BestellerfassungForm_Shown(object sender, EventArgs e)
		{
			if (LoadBestellmengen && (PlanerId > 0))
			{
				// The server returns one request per branch (customer and branch ID). Each one
				// lists item quantities, and each quantity is written into the manager cell for
				// that customer, branch and item.
				List<IBestellmengenAnfrage> mengenAnfragenListe = Funktionen.Bestellungen.GetBestellmengen(Artikel, KundenAdressen, PlanerId);
				foreach (IBestellmengenAnfrage mengenAnfrage in mengenAnfragenListe)
				{
					foreach (IBestellmengenAnfragePosition mengenPosition in mengenAnfrage.MengenPositionen)
					{
						BestellungManager.SetBestellmenge(mengenAnfrage.KundenId, mengenAnfrage.FilialId,
							mengenPosition.ArtikelId, mengenPosition.Menge);
					}

				}
				ErfassungsControl.RefreshUnboundData();
			}
		}

		private bool _BestellungGesendet = false;
		/// <summary>
		/// Set by SendOrder just before it closes the form. It is public, so the host can also mark
		/// the order as sent and skip the prompt.
		/// </summary>
		public bool BestellungGesendet
		{
			get
			{
				return _BestellungGesendet;
			}
			set
			{
				_BestellungGesendet = value;
			}
		}

		private void BestellerfassungForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// On Windows shutdown or a Task Manager close there is no prompt, so these closes are
			// never blocked.
			if ((e.CloseReason != CloseReason.WindowsShutDown) && (e.CloseReason != CloseReason.TaskManagerClosing))
			{
				// Any other close before a successful send asks first. Answering anything but Yes
				// cancels the close.
				if (!BestellungGesendet)
				{
					if (TorreviaMessageBox.Show("Möchten Sie die Bestellerfassung wirklich beenden ohne die Bestellungen zu übertragen?", "", "Bestellerfassung abbrechen?", MessageBoxButtons.YesNo, TorreviaMessageBoxIcon.Question) != DialogResult.Yes)
					{
						e.Cancel = true;
					}
				}
			}
		}

		private void btnDisplayConfig_Click(object sender, EventArgs e)
		{
			// The button is only usable after Load, so ErfassungsControl already exists here.
			ErfassungsControl.OpenConfig();
		}

		private void btnAddFiliale_Click(object sender, EventArgs e)
		{
			// Without a selected supplier, clicking this does nothing, because the branch list
			// comes from that supplier's web service.
			if (LieferantenManager.Instance.CurrentLieferant != null)
			{
				using (FormFilialAuswahl filialAuswahl = new FormFilialAuswahl())
				{
					// The dialog offers every branch the supplier's web service returns, and the
					// branches currently in the grid are then preselected.
					filialAuswahl.Filialen = LieferantenManager.Instance.CurrentLieferant.WebService.Kundendaten.GetKundendaten();

					// If the current branches cannot be preselected, the exception is swallowed.
					// The dialog then opens without a preselection.
					try
					{
						filialAuswahl.SelectEntries(ErfassungsControl.KundenAdressen);
					}
					catch
					{

					}
					
					// After the branch or item lists change, positions are regenerated before
					// InitGrid, so the grid is built on the new set.
					if (filialAuswahl.ShowDialog() == DialogResult.OK)
					{
						// Assigning the property also passes the new list to the grid control, so
						// the rebuild below works on the selected branches.
						KundenAdressen = filialAuswahl.Filialen;
						BestellungManager.GeneratePositionen(this.KundenAdressen, this.Artikel, PlanerId);
						// InitGrid without an argument rebuilds from the manager the control was
						// first given.
						ErfassungsControl.InitGrid();
					}
				}
			}
		}

		private void btnAddArtikel_Click(object sender, EventArgs e)
		{
			if (LieferantenManager.Instance.CurrentLieferant != null)
			{
				using (ArtikelSuche suche = new ArtikelSuche())
				{
					// The search is put into modal mode before ShowDialog, so it returns
					// SelectedArtikel with an OK result.
					suche.IsModalSearch = true;
					if (suche.ShowDialog() == DialogResult.OK)
					{
						// The chosen items are appended to the control's item list, and then
						// positions and grid are rebuilt from this.Artikel.
						ErfassungsControl.Artikel.AddRange(suche.SelectedArtikel);
						BestellungManager.GeneratePositionen(this.KundenAdressen, this.Artikel, PlanerId);
						ErfassungsControl.InitGrid();
					}
				}
			}
		}

		/// <summary>
		/// Unlike adding branches or items, this runs without a supplier check, because it needs no
		/// web service data.
		/// </summary>
		private void btnRemoveArtikel_Click(object sender, EventArgs e)
		{
			// The current item is removed in the control first. Positions and grid are then
			// rebuilt to match.
			ErfassungsControl.RemoveCurrentArtikel();
			BestellungManager.GeneratePositionen(this.KundenAdressen, this.Artikel, PlanerId);
			ErfassungsControl.InitGrid();
		}

		private void btnViewDetails_Click(object sender, EventArgs e)
		{
			// Opens details for whichever item currently has focus in the grid.
			Funktionen.ArtikelSuche.ShowArtikelDetails(ErfassungsControl.GetFocusedArtikel());
		}
	}
}
