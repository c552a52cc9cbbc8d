/*
 * Shows a modal dialog in which the user picks a list from a combo box or creates a new one.
 * Assigning Listen rebuilds the combo items: a new-list entry comes first at index 0, followed by
 * the given entries. Choosing index 0 opens NeueMerkliste, adds the new entry to Listen and
 * refocuses it. Choosing any other entry sets SelectedMerkliste, and only that enables OK; the
 * caller reads SelectedMerkliste after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Properties;

namespace Rallerel.Bestellclient.App.Shared.Panel.Merkliste
{
	public class MerklistenAuswahl : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ComboBoxEdit cmbMerklisten;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnAbort;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MerklistenAuswahl));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.cmbMerklisten = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnAbort = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.cmbMerklisten.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(352, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Sie haben keine Merkliste angegeben, bitte wählen Sie eine Merkliste aus!";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(12, 40);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(46, 13);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "Merkliste:";
			// 
			// cmbMerklisten
			// 
			this.cmbMerklisten.EditValue = "[Bitte wählen Sie eine Merkliste aus]";
			this.cmbMerklisten.Location = new System.Drawing.Point(64, 37);
			this.cmbMerklisten.Name = "cmbMerklisten";
			this.cmbMerklisten.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbMerklisten.Properties.Items.AddRange(new object[] {
			"<Neue Merkliste>"});
			this.cmbMerklisten.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cmbMerklisten.Size = new System.Drawing.Size(300, 20);
			this.cmbMerklisten.TabIndex = 2;
			this.cmbMerklisten.SelectedIndexChanged += new System.EventHandler(this.cmbMerklisten_SelectedIndexChanged);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Enabled = false;
			this.btnOk.Location = new System.Drawing.Point(221, 71);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAbort
			// 
			this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbort.Location = new System.Drawing.Point(302, 71);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(75, 23);
			this.btnAbort.TabIndex = 4;
			this.btnAbort.Text = "Abbrechen";
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// MerklistenAuswahl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(389, 106);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.cmbMerklisten);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MerklistenAuswahl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Merkliste auswählen";
			this.Shown += new System.EventHandler(this.MerklistenAuswahl_Shown);
			((System.ComponentModel.ISupportInitialize)(this.cmbMerklisten.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public MerklistenAuswahl()
		{
			InitializeComponent();
		}
		private MerklistenEntry _SelectedMerkliste;
		/// <summary>
		/// A non-null value enables OK and null disables it, so OK can close the dialog only once a
		/// list has been chosen.
		/// </summary>
		public MerklistenEntry SelectedMerkliste
		{
			get { return _SelectedMerkliste; }
			set
			{
				_SelectedMerkliste = value;
				if (value != null)
				{
					this.btnOk.Enabled = true;
				}
				else
				{
					this.btnOk.Enabled = false;
				}
			}
		}
		private List<MerklistenEntry> _Listen = new List<MerklistenEntry>();

		/// <summary>
		/// Scans every combo item and sets EditValue to each MerklistenEntry whose Id matches;
		/// plain text items such as the new-list entry are skipped.
		/// </summary>
		private void FocusItemById(Guid id)
		{
			for (int i = 0; i < cmbMerklisten.Properties.Items.Count; i++)
			{
				if (cmbMerklisten.Properties.Items[i] is MerklistenEntry)
				{
					MerklistenEntry entry = cmbMerklisten.Properties.Items[i] as MerklistenEntry;
					if (entry.Id == id)
					{
						cmbMerklisten.EditValue = cmbMerklisten.Properties.Items[i];
					}
				}
			}
		}
		public List<MerklistenEntry> Listen
		{
			get { return _Listen; }
			set
			{
				_Listen = value;
				SetAuswahl();
			}
		}

		/// <summary>
		/// Index 0 always holds the new-list text, which the change handler relies on; a null
		/// Listen leaves only that item.
		/// </summary>
		private void SetAuswahl()
		{
			cmbMerklisten.Properties.Items.Clear();
			cmbMerklisten.Properties.Items.Add("[Neue Merkliste]");
			if (Listen != null)
			{
				cmbMerklisten.Properties.Items.AddRange(Listen);
			}
		}
		private void btnAbort_Click(object sender, EventArgs e)
		{

			this.DialogResult = DialogResult.Abort;
			this.Close();
		}
		public Rallerel.Bestellclient.App.Shared.Panel.Merkliste.MerklistenEntry FocusedEntry
		{
			get
			{
				Rallerel.Bestellclient.App.Shared.Panel.Merkliste.MerklistenEntry selectedEntry = null;
				return selectedEntry;
			}
		}
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (SelectedMerkliste != null)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void cmbMerklisten_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbMerklisten.SelectedIndex == 0)
			{
				this.SelectedMerkliste = null;
				NeueMerkliste neueMerkliste = new NeueMerkliste();
				if (neueMerkliste.ShowDialog() == DialogResult.OK)
				{
					MerklistenEntry entry = new MerklistenEntry(neueMerkliste.Bezeichnung);
					this.Listen.Add(entry);
					// Reassigning the same list runs the setter again, which rebuilds the combo
					// items so the new entry appears before it is focused.
					this.Listen = this.Listen;
					this.FocusItemById(entry.Id);
				}
			}
			else
			{
				if (this.cmbMerklisten.EditValue is MerklistenEntry)
				{
					this.SelectedMerkliste = this.cmbMerklisten.EditValue as MerklistenEntry;
				}
			}

		}

		/// <summary>
		/// With only the new-list item present there is nothing to pick, so index 0 is selected,
		/// which the change handler treats as the request to create a list.
		/// </summary>
		private void MerklistenAuswahl_Shown(object sender, EventArgs e)
		{
			if (this.cmbMerklisten.Properties.Items.Count == 1)

			{
				this.cmbMerklisten.SelectedIndex = 0;
			}
		}
	}
}
