/*
 * Settings panel for one grid display: the user edits a display text in the memo, appends column
 * placeholders from the parameter list, restores a default text, or picks a sort column in the
 * combo. A host fills it through its properties and reads back DisplayFormat and
 * SelectedSortColumn. CurrentSortColumn must be assigned before Columns, because the Columns
 * setter reads it once to preselect the combo entry. Setting it later changes only the fallback of
 * SelectedSortColumn, not the combo.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Bestellerfassung
{
    public class GridDisplaySettings : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraEditors.GroupControl groupValues;
        private DevExpress.XtraEditors.ListBoxControl lbParameter;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit memoDisplayFormat;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboSortColumn;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnAddParam;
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
		#region Komponenten-Designer-generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupValues = new DevExpress.XtraEditors.GroupControl();
            this.btnAddParam = new DevExpress.XtraEditors.SimpleButton();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.comboSortColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbParameter = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.memoDisplayFormat = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupValues)).BeginInit();
            this.groupValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDisplayFormat.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupValues
            // 
            this.groupValues.Controls.Add(this.btnAddParam);
            this.groupValues.Controls.Add(this.btnDefault);
            this.groupValues.Controls.Add(this.comboSortColumn);
            this.groupValues.Controls.Add(this.labelControl3);
            this.groupValues.Controls.Add(this.lbParameter);
            this.groupValues.Controls.Add(this.labelControl2);
            this.groupValues.Controls.Add(this.memoDisplayFormat);
            this.groupValues.Controls.Add(this.labelControl1);
            this.groupValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupValues.Location = new System.Drawing.Point(0, 0);
            this.groupValues.Name = "groupValues";
            this.groupValues.Size = new System.Drawing.Size(672, 232);
            this.groupValues.TabIndex = 0;
            this.groupValues.Text = "groupControl1";
            // 
            // btnAddParam
            // 
            this.btnAddParam.Location = new System.Drawing.Point(373, 46);
            this.btnAddParam.Name = "btnAddParam";
            this.btnAddParam.Size = new System.Drawing.Size(87, 23);
            this.btnAddParam.TabIndex = 7;
            this.btnAddParam.Text = "<< Einfügen";
            this.btnAddParam.Click += new System.EventHandler(this.btnAddParam_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(211, 146);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(156, 23);
            this.btnDefault.TabIndex = 6;
            this.btnDefault.Text = "Standard wiederherstellen";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // comboSortColumn
            // 
            this.comboSortColumn.Location = new System.Drawing.Point(5, 194);
            this.comboSortColumn.Name = "comboSortColumn";
            this.comboSortColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSortColumn.Size = new System.Drawing.Size(289, 20);
            this.comboSortColumn.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 175);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Sortierung";
            // 
            // lbParameter
            // 
            this.lbParameter.Location = new System.Drawing.Point(466, 44);
            this.lbParameter.Name = "lbParameter";
            this.lbParameter.Size = new System.Drawing.Size(201, 170);
            this.lbParameter.TabIndex = 3;
            this.lbParameter.SelectedValueChanged += new System.EventHandler(this.lbParameter_SelectedValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(441, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Parameter";
            // 
            // memoDisplayFormat
            // 
            this.memoDisplayFormat.Location = new System.Drawing.Point(5, 44);
            this.memoDisplayFormat.Name = "memoDisplayFormat";
            this.memoDisplayFormat.Size = new System.Drawing.Size(362, 96);
            this.memoDisplayFormat.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(62, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Anzeigetext:";
            // 
            // GridDisplaySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupValues);
            this.Name = "GridDisplaySettings";
            this.Size = new System.Drawing.Size(672, 232);
            ((System.ComponentModel.ISupportInitialize)(this.groupValues)).EndInit();
            this.groupValues.ResumeLayout(false);
            this.groupValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDisplayFormat.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public GridDisplaySettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public string DisplayFormat
        {
            get { return memoDisplayFormat.Text; }
            set { memoDisplayFormat.Text = value; }
        }

        public string SelectedSortColumn
        {
            // Returns the property name of the selected combo entry. When the selection is not a
            // SortValue, for instance when nothing is selected, it falls back to
            // CurrentSortColumn.
            get 
            {
                if (comboSortColumn.SelectedItem is SortValue)
                {
                    SortValue val = comboSortColumn.SelectedItem as SortValue;
                    return val.PropertyName;
                }
                return this.CurrentSortColumn;
            }
        }

        private string _CurrentSortColumn = "";
        public string CurrentSortColumn
        {
            get { return _CurrentSortColumn; }
            set { _CurrentSortColumn = value; }
        }

        private List<string> _Columns = new List<string>();
        public List<string> Columns
        {
            get { return _Columns; }
            // Rebuilds both the sort combo and the parameter list from value, which must not be
            // null because it is enumerated. The combo always starts with the "Keine Sortierung"
            // entry at index 0, so column entries begin at index 1.
            set 
            {
                _Columns = value;
                comboSortColumn.Properties.Items.Clear();
                comboSortColumn.Properties.Items.Add(new SortValue("", "Keine Sortierung"));

                int index = 0;
                int tempIndex;
                foreach (string name in value)
                {
                    tempIndex = comboSortColumn.Properties.Items.Add(new SortValue(name));

                    // Preselects the entry that matches CurrentSortColumn. With duplicate names
                    // the last match wins, and with no match the index stays 0, the no-sort entry.
                    // Example: Columns {"Name","Preis"} with CurrentSortColumn "Preis" gives index
                    // 2.
                    if (name == this.CurrentSortColumn)
                        index = tempIndex;
                }
                comboSortColumn.SelectedIndex = index;

                // Parameter-Liste
                lbParameter.Items.Clear();
                // The parameter list receives the same names as plain strings, which
                // lbParameter_SelectedValueChanged relies on.
                lbParameter.Items.AddRange(value.ToArray());
            }
        }

        private string _Caption;
        public string Caption
        {
            get { return _Caption; }
            set 
            { 
                _Caption = value;
                groupValues.Text = value;
            }
        }

        private void lbParameter_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The insert button is enabled only while a string item is selected. Nothing disables
            // it at startup, so btnAddParam_Click checks for null itself.
            if (lbParameter.SelectedItem is string)
            {
                btnAddParam.Enabled = true;
            }
            else
            {
                btnAddParam.Enabled = false;
            }
        }

        private void btnAddParam_Click(object sender, System.EventArgs e)
        {
            if (lbParameter.SelectedItem != null)
            {
                // Appends at the end of the text rather than at the caret: selecting "Preis" adds
                // "%PREIS%".
                memoDisplayFormat.Text += string.Format("%{0}%", lbParameter.SelectedItem.ToString().ToUpper());
            }
        }

        private string _DefaultText = "";
        public string DefaultText
        {
            get { return _DefaultText; }
            set { _DefaultText = value; }
        }

        private void btnDefault_Click(object sender, System.EventArgs e)
        {
            // Overwrites any edits with DefaultText, which is empty unless the host assigned one.
            memoDisplayFormat.Text = this.DefaultText;
        }
    }
}
