/*
 * Pairs a date with a label; ToString gives the date in the current culture's short date format,
 * then a space, then Bezeichnung.
 */
using System;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    public class ArtikelVeröffentlichungsDatum
    {
        private DateTime _Datum;
        private string _Bezeichnung;

        public DateTime Datum
        {
            get { return _Datum; }
            set { _Datum = value; }
        }
        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }
        public override string ToString()
        {
            // A null Bezeichnung counts as empty in the concatenation, so the text is the date
            // followed by a trailing space.
            return Datum.ToShortDateString() + " " + Bezeichnung;
        }
    }
}
