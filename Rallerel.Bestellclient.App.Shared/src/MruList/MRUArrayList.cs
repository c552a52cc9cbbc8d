using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.Shared.MruList
{
    /// <summary>
    /// Liste der zuletzt verwendeten Dateien als Label in einem Panel. Ein Eintrag hat die Form
    /// "Dateiname,True|False"; der Wahrheitswert wählt das Bild vor dem Namen. Der neueste Eintrag
    /// steht oben, ein vorhandener Dateiname rückt nach oben, über Capacity hinaus fällt der älteste weg.
    /// </summary>
    public class MRUArrayList
    {
        private readonly Control _Panel;
        private readonly Image _CheckedImage;
        private readonly Image _UncheckedImage;
        private readonly List<string> _Elements = new List<string>();

        public MRUArrayList(Control panel, Image checkedImage, Image uncheckedImage)
        {
            _Panel = panel;
            _CheckedImage = checkedImage;
            _UncheckedImage = uncheckedImage;
            Capacity = 10;
        }

        /// <summary>Höchstzahl der Einträge</summary>
        public int Capacity { get; set; }

        /// <summary>Tritt ein, wenn ein Dateiname angeklickt wurde</summary>
        public event EventHandler<MruFileEventArgs> LabelClicked;

        /// <summary>
        /// Fügt einen Eintrag "Dateiname,True|False" oben ein.
        /// </summary>
        public void InsertElement(string element)
        {
            string fileName = GetFileName(element);
            _Elements.RemoveAll(e => string.Equals(GetFileName(e), fileName, StringComparison.OrdinalIgnoreCase));
            _Elements.Insert(0, element);
            while (_Elements.Count > Capacity)
            {
                _Elements.RemoveAt(_Elements.Count - 1);
            }
            RefreshLabels();
        }

        private static string GetFileName(string element)
        {
            int index = element.LastIndexOf(',');
            return index >= 0 ? element.Substring(0, index) : element;
        }

        private void RefreshLabels()
        {
            _Panel.SuspendLayout();
            _Panel.Controls.Clear();
            // Dock Top stapelt in umgekehrter Reihenfolge, daher von hinten einfügen.
            for (int i = _Elements.Count - 1; i >= 0; i--)
            {
                string element = _Elements[i];
                string fileName = GetFileName(element);
                bool isChecked = element.EndsWith(",True", StringComparison.OrdinalIgnoreCase);

                Label label = new Label();
                label.AutoSize = false;
                label.Dock = DockStyle.Top;
                label.Height = 20;
                label.Image = isChecked ? _CheckedImage : _UncheckedImage;
                label.ImageAlign = ContentAlignment.MiddleLeft;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Padding = new Padding(20, 0, 0, 0);
                label.Text = System.IO.Path.GetFileName(fileName);
                label.Tag = fileName;
                label.Cursor = Cursors.Hand;
                label.Click += Label_Click;
                _Panel.Controls.Add(label);
            }
            _Panel.ResumeLayout();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label != null && LabelClicked != null)
            {
                LabelClicked(this, new MruFileEventArgs((string)label.Tag));
            }
        }
    }
}
