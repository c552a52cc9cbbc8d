/*
 * Hosts a help toolbar on a user control: a DevExpress BarManager docks one bar at the bottom with
 * back, forward, pin, search, index and content items, each carrying a large-image tooltip. The
 * constructor builds the controls and then publishes the instance through a static property so
 * other forms can reach it. Back and forward start disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Rallerel.Bestellclient.App.Shared.Panel.Help
{
    public class HelpPanel : UserControl
    {
        /// <summary>
        /// InitializeComponent has to run before the instance is published, so other forms never
        /// see a panel whose bar items are still unset.
        /// </summary>
        public HelpPanel()
        {
            InitializeComponent();

            // Speichern, damit die Hilfe auch von anderen Formularen aufgerufen werden kann
            StaticInstance = this;
        }

        /// <summary>
        /// Holds the most recently constructed panel; it stays null until the first one is built,
        /// and each later construction replaces it.
        /// </summary>
        static private HelpPanel _StaticInstance;
        public static HelpPanel StaticInstance
        {
            get { return _StaticInstance; }
            private set { _StaticInstance = value; }
        }

        #region "Component Designer generierter Code"

        /// <summary>
        /// Only a disposing call releases the components container, which also owns barManager1
        /// because the manager was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Wird vom Designer benötigt.
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// barManager1 is bound to this control through its Form property and renders bar1 into the
        /// four dock controls added to Controls.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;

        //ACHTUNG: Die folgende Methode ist für den Designer erforderlich.
        //Änderungen können mit dem Windows Form-Designer vorgenommen werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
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
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnBack = new DevExpress.XtraBars.BarButtonItem();
            this.btnForward = new DevExpress.XtraBars.BarButtonItem();
            this.chkPinItem = new DevExpress.XtraBars.BarCheckItem();
            this.btnSuchen = new DevExpress.XtraBars.BarButtonItem();
            this.btnIndex = new DevExpress.XtraBars.BarButtonItem();
            this.btnContent = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnBack,
            this.btnForward,
            this.btnSuchen,
            this.btnIndex,
            this.btnContent,
            this.chkPinItem});
            this.barManager1.MaxItemId = 6;
            // 
            // bar1
            // 
            this.bar1.BarName = "Dynamische Hilfe";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnForward),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkPinItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSuchen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnContent)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Dynamische Hilfe";
            // 
            // btnBack
            // 
            this.btnBack.Caption = "Zurück";
            this.btnBack.Enabled = false;
            this.btnBack.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.nav_left_blue;
            this.btnBack.Id = 0;
            this.btnBack.Name = "btnBack";
            toolTipTitleItem1.Text = "Zurückblättern";
            toolTipItem1.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.nav_left_blue;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = global::Rallerel.Bestellclient.App.Shared.Images48.nav_left_blue;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Zeigt den vorherigen Hilfeeintrag an.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnBack.SuperTip = superToolTip1;
            this.btnBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBack_ItemClick);
            // 
            // btnForward
            // 
            this.btnForward.Caption = "Vorwärts";
            this.btnForward.Enabled = false;
            this.btnForward.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.nav_right_blue;
            this.btnForward.Id = 1;
            this.btnForward.Name = "btnForward";
            toolTipTitleItem2.Text = "Vorwärts";
            toolTipItem2.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.nav_right_blue;
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = global::Rallerel.Bestellclient.App.Shared.Images48.nav_right_blue;
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Zeigt den nächsten Hilfeeintrag an.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnForward.SuperTip = superToolTip2;
            this.btnForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnForward_ItemClick);
            // 
            // chkPinItem
            // 
            this.chkPinItem.Caption = "Hilfetext feststecken";
            this.chkPinItem.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.pin2_green;
            this.chkPinItem.Id = 5;
            this.chkPinItem.Name = "chkPinItem";
            toolTipTitleItem3.Text = "Hilfetext feststecken";
            toolTipItem3.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.pin2_green;
            toolTipItem3.Appearance.Options.UseImage = true;
            toolTipItem3.Image = global::Rallerel.Bestellclient.App.Shared.Images48.pin2_green;
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Hält den aktuellen Hilfetext fest.\r\nDie Dynamische Hilfe behält diesen Hilfetext so" +
    "lange, biss Sie das feststecken wieder aufheben.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.chkPinItem.SuperTip = superToolTip3;
            this.chkPinItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkPinItem_CheckedChanged);
            // 
            // btnSuchen
            // 
            this.btnSuchen.Caption = "Suchen";
            this.btnSuchen.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.find_text;
            this.btnSuchen.Id = 2;
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            toolTipTitleItem4.Text = "Hilfedatei durchsuchen";
            toolTipItem4.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.find_text;
            toolTipItem4.Appearance.Options.UseImage = true;
            toolTipItem4.Image = global::Rallerel.Bestellclient.App.Shared.Images48.find_text;
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Öffnet die Suchseite der Hilfedatei ";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnSuchen.SuperTip = superToolTip4;
            this.btnSuchen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSuchen_ItemClick);
            // 
            // btnIndex
            // 
            this.btnIndex.Caption = "Index";
            this.btnIndex.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.index2;
            this.btnIndex.Id = 3;
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            toolTipTitleItem5.Text = "Hilfeindex öffnen";
            toolTipItem5.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.index2;
            toolTipItem5.Appearance.Options.UseImage = true;
            toolTipItem5.Image = global::Rallerel.Bestellclient.App.Shared.Images48.index2;
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Öffnet die Indexseite der Hilfedatei";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnIndex.SuperTip = superToolTip5;
            this.btnIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIndex_ItemClick);
            // 
            // btnContent
            // 
            this.btnContent.Caption = "Inhalt";
            this.btnContent.Glyph = global::Rallerel.Bestellclient.App.Shared.Images16.book_blue_open2;
            this.btnContent.Id = 4;
            this.btnContent.Name = "btnContent";
            this.btnContent.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            toolTipTitleItem6.Text = "Inhalt anzeigen";
            toolTipItem6.Appearance.Image = global::Rallerel.Bestellclient.App.Shared.Images48.book_blue_open2;
            toolTipItem6.Appearance.Options.UseImage = true;
            toolTipItem6.Image = global::Rallerel.Bestellclient.App.Shared.Images48.book_blue_open2;
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Öffnet die Inhaltsseite der Hilfedatei";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnContent.SuperTip = superToolTip6;
            this.btnContent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnContent_ItemClick);
            // 
            // HelpPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HelpPanel";
            this.Size = new System.Drawing.Size(403, 466);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Item Ids run 0 to 5; chkPinItem has Id 5 even though it is the third item on the bar,
        /// and MaxItemId is 6, one past the highest.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnBack;
        private DevExpress.XtraBars.BarButtonItem btnForward;
        private DevExpress.XtraBars.BarButtonItem btnSuchen;
        private DevExpress.XtraBars.BarButtonItem btnIndex;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnContent;
        private DevExpress.XtraBars.BarCheckItem chkPinItem;

        #endregion

        private void Browser_CanGoForwardChanged(object sender, EventArgs e)
        {}

        private void Browser_CanGoBackChanged(object sender, EventArgs e)
        {}

        private void btnBack_ItemClick(object sender, ItemClickEventArgs e)
        {}

        private void btnForward_ItemClick(object sender, ItemClickEventArgs e)
        {}

        private void btnSuchen_ItemClick(object sender, ItemClickEventArgs e)
        {}

        private void btnIndex_ItemClick(object sender, ItemClickEventArgs e)
        {}

        private void btnContent_ItemClick(object sender, ItemClickEventArgs e)
        {}

        private void chkPinItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {}


        #region Store/load history

        public string HelpSource
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        #endregion

        #region Programmatically set help content

        public void SetHelpContent(int contextId)
        {
            try
            {
            }
            catch
            {
            }
        }
        #endregion
        
        #region IExtenderProvider Member

        public bool CanExtend(object extendee)
        {
            return false;
        }

        #endregion
}


}
