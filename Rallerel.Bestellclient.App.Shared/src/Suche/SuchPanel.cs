/*
 * Search bar that lets the user pick a SuchProvider from an image combo and enter a value in an
 * editor matching that provider's type. Choosing a provider replaces the hosted editor and rewires
 * its ExecuteSearch event. The Search button and that event both end in StartSuche, which passes
 * the editor's SearchValue to the selected provider's Search. The two CurrentSearch fields are set
 * and cleared together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Rallerel.Bestellclient.App.Shared.Suche
{
	public class SuchPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Control CurrentSearchControl = null;
		private ISearchEdit CurrentSearchEdit = null;
		
		private DevExpress.XtraEditors.PanelControl pnlProvider;
		private DevExpress.XtraEditors.ImageComboBoxEdit icmbProvider;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.PanelControl pnlButton;
		private DevExpress.XtraEditors.SimpleButton btnSuchen;
		private System.Windows.Forms.ImageList ilProviderTypes;
        private System.ComponentModel.IContainer components = null;

		public SuchPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Does nothing until a provider has been chosen, since no editor exists before then.
		/// </summary>
		public void SetSearchValue(object value)
		{
			if (this.CurrentSearchEdit != null)
			{
				this.CurrentSearchEdit.SearchValue = value;
			}
		}

		private void StartSuche(object sender, System.EventArgs e)
		{
			StartSuche();
		}

		public void StartSuche()
		{
			// Returns silently unless an editor exists and the combo holds a SuchProvider.
			if (this.CurrentSearchEdit != null )
			{
				if (this.icmbProvider.EditValue is SuchProvider)
				{
					SuchProvider provider = this.icmbProvider.EditValue as SuchProvider;
					provider.Search(this.CurrentSearchEdit.SearchValue);
				}
			}
		}

		public void AddSuchProvider(SuchProvider provider)
		{
			AddSuchProvider(provider, false);
		}

		public void AddSuchProvider(SuchProvider provider, bool focus)
		{
			// The image index is the provider type's integer value, which picks the picture at
			// that position in ilProviderTypes.
			ImageComboBoxItem item = new ImageComboBoxItem(provider.Bezeichnung, (int)provider.ProviderType);
			item.Value = provider;
			int index = icmbProvider.Properties.Items.Add(item);

			// Selecting the new item raises EditValueChanged, which builds the matching editor at
			// once.
			if (focus)
			{
				this.icmbProvider.SelectedIndex = index;
			}
		}

		private void icmbProvider_EditValueChanged(object sender, System.EventArgs e)
		{
			// Currenten Searchcontrol entfernen
			this.SuspendLayout();
			if (this.CurrentSearchControl != null)
			{
				// Unsubscribing first keeps the discarded editor from triggering searches later.
				this.CurrentSearchEdit.ExecuteSearch -= new EventHandler(CurrentSearchEdit_ExecuteSearch);
				this.Controls.Remove(this.CurrentSearchControl);
				this.CurrentSearchControl = null;
				this.CurrentSearchEdit = null;
			}

			// Neuen SearchControl
			if (this.icmbProvider.EditValue is SuchProvider)
			{
				
				SuchProvider provider = this.icmbProvider.EditValue as SuchProvider;

				switch (provider.ProviderType)
				{
					// Date and DateRange both get a DateRangeSearch editor.
					case ProviderType.Text:
						TextSearch t = new TextSearch();
						t.Dock = DockStyle.Left;
						this.CurrentSearchControl = t;
						this.CurrentSearchEdit = t;
						break;
					case ProviderType.Date:
						DateRangeSearch d = new DateRangeSearch();
						d.Dock = DockStyle.Left;
						this.CurrentSearchControl = d;
						this.CurrentSearchEdit = d;
						break;
					case ProviderType.DateRange:
						DateRangeSearch dr = new DateRangeSearch();
						dr.Dock = DockStyle.Left;
						this.CurrentSearchControl = dr;
						this.CurrentSearchEdit = dr;
						break;
				}

				// Each part is docked Left, and WinForms docks from the back of the z-order
				// forward. Sending pnlProvider to the back and bringing pnlButton to the front
				// therefore yields the provider combo, then the editor, then the button, from left
				// to right.
				this.Controls.Add(this.CurrentSearchControl);
				this.CurrentSearchEdit.ExecuteSearch += new EventHandler(CurrentSearchEdit_ExecuteSearch);
				this.pnlButton.BringToFront();
				this.pnlProvider.SendToBack();
			}
			this.ResumeLayout();
			// Processes pending window messages so the new layout is painted before the handler
			// returns.
			System.Windows.Forms.Application.DoEvents();
		}

		private void CurrentSearchEdit_ExecuteSearch(object sender, EventArgs e)
		{
			StartSuche();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuchPanel));
            this.pnlProvider = new DevExpress.XtraEditors.PanelControl();
            this.icmbProvider = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilProviderTypes = new System.Windows.Forms.ImageList(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlButton = new DevExpress.XtraEditors.PanelControl();
            this.btnSuchen = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProvider)).BeginInit();
            this.pnlProvider.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icmbProvider.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButton)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProvider
            // 
            this.pnlProvider.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlProvider.Controls.Add(this.icmbProvider);
            this.pnlProvider.Controls.Add(this.labelControl1);
            this.pnlProvider.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProvider.Location = new System.Drawing.Point(0, 0);
            this.pnlProvider.Name = "pnlProvider";
            this.pnlProvider.Size = new System.Drawing.Size(230, 35);
            this.pnlProvider.TabIndex = 0;
            // 
            // icmbProvider
            // 
            this.icmbProvider.Location = new System.Drawing.Point(44, 3);
            this.icmbProvider.Name = "icmbProvider";
            this.icmbProvider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icmbProvider.Properties.SmallImages = this.ilProviderTypes;
            this.icmbProvider.Size = new System.Drawing.Size(180, 20);
            this.icmbProvider.TabIndex = 1;
            this.icmbProvider.EditValueChanged += new System.EventHandler(this.icmbProvider_EditValueChanged);
            // 
            // ilProviderTypes
            // 
            this.ilProviderTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProviderTypes.ImageStream")));
            this.ilProviderTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilProviderTypes.Images.SetKeyName(0, "find_text.png");
            this.ilProviderTypes.Images.SetKeyName(1, "calendar.png");
            this.ilProviderTypes.Images.SetKeyName(2, "date_time.png");
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Suche:";
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButton.Controls.Add(this.btnSuchen);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlButton.Location = new System.Drawing.Point(385, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(111, 35);
            this.pnlButton.TabIndex = 2;
            // 
            // btnSuchen
            // 
            this.btnSuchen.Image = global::Rallerel.Bestellclient.App.Shared.Images16.find;
            this.btnSuchen.Location = new System.Drawing.Point(6, 3);
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.Size = new System.Drawing.Size(81, 23);
            this.btnSuchen.TabIndex = 0;
            this.btnSuchen.Text = "Suchen";
            this.btnSuchen.Click += new System.EventHandler(this.StartSuche);
            // 
            // SuchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlProvider);
            this.Name = "SuchPanel";
            this.Size = new System.Drawing.Size(806, 35);
            ((System.ComponentModel.ISupportInitialize)(this.pnlProvider)).EndInit();
            this.pnlProvider.ResumeLayout(false);
            this.pnlProvider.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icmbProvider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButton)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
