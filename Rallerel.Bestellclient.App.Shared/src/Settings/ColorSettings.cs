/*
 * Keeps user-chosen highlight colours in a form XmlSerializer can save. Each colour lives in a
 * Color property marked XmlIgnore and is written through a paired int property that holds its ARGB
 * value under the colour's own element name. The defaults come from the field initializers.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Rallerel.Bestellclient.App.Shared.Settings
{
    [Serializable]
    public class ExportSettings
    {
        
    }

    [Serializable]
    public class ColorSettings
    {
        /// <summary>
        /// NonSerialized leaves this field out of binary serialization, and XmlIgnore keeps it out
        /// of XML as well.
        /// </summary>
        [NonSerialized, XmlIgnore]
        private Color _BestellschlussAbgelaufen = Color.LightCyan;

        /// <summary>
        /// Color exposes only read-only properties, so it is stored as one int, and
        /// Browsable(false) keeps the raw number out of property grids.
        /// </summary>
        [XmlElement("BestellschlussAbgelaufen", typeof(int)), System.ComponentModel.Browsable(false)]
        public int BestellschlussAbgelaufenARGB
        {
            get { return BestellschlussAbgelaufen.ToArgb(); }
            // Reloading rebuilds the colour from the number. It matches the default by ARGB value
            // but is no longer the named colour, so == against Color.LightCyan is false.
            set { BestellschlussAbgelaufen = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color BestellschlussAbgelaufen
        {
            get { return _BestellschlussAbgelaufen; }
            set { _BestellschlussAbgelaufen = value; }
        }

        [NonSerialized, XmlIgnore]
        private Color _NichtLieferbar = Color.DarkBlue;
        [XmlElement("NichtLieferbar", typeof(int)), System.ComponentModel.Browsable(false)]
        public int NichtLieferbarARGB
        {
            get { return NichtLieferbar.ToArgb(); }
            set { NichtLieferbar = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color NichtLieferbar
        {
            get { return _NichtLieferbar; }
            set { _NichtLieferbar = value; }
        }

        [NonSerialized, XmlIgnore]
        private Color _FesteSpalte = Color.Salmon;
        [XmlElement("FesteSpalte", typeof(int)), System.ComponentModel.Browsable(false)]
        public int FesteSpalteARGB
        {
            get { return FesteSpalte.ToArgb(); }
            set { FesteSpalte = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color FesteSpalte
        {
            get { return _FesteSpalte; }
            set { _FesteSpalte = value; }
        }

        [NonSerialized, XmlIgnore]
        private Color _AktiverAktionsZeitraum = Color.LightGreen;
        [XmlElement("AktiverAktionsZeitraum", typeof(int)), System.ComponentModel.Browsable(false)]
        public int AktiverAktionsZeitraumARGB
        {
            get { return AktiverAktionsZeitraum.ToArgb(); }
            set { AktiverAktionsZeitraum = Color.FromArgb(value); }
        }
        [XmlIgnore]
        public Color AktiverAktionsZeitraum
        {
            get { return _AktiverAktionsZeitraum; }
            set { _AktiverAktionsZeitraum = value; }
        }
    }
}
