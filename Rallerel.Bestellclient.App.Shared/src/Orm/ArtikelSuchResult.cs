/*
 * Holds an article search outcome: the IArtikel list, a RecordLimitReached flag and a
 * MaxRecordLimit value, all plain settable properties with no logic linking them.
 */
using System.Collections.Generic;

namespace Rallerel.Bestellclient.App.Shared.Orm
{
    public class ArtikelSuchResult
    {
        public ArtikelSuchResult()
        {
        }

        public ArtikelSuchResult(List<IArtikel> artikel)
        {
            this.Artikel = artikel;
        }

        private List<IArtikel> _Artikel = new List<IArtikel>();
        public List<IArtikel> Artikel
        {
            get { return _Artikel; }
            set { _Artikel = value; }
        }

        private bool _RecordLimitReached = false;
        public bool RecordLimitReached
        {
            get { return _RecordLimitReached; }
            set { _RecordLimitReached = value; }
        }

        /// <summary>
        /// Defaults to 300. Nothing in this class compares it with the list's count.
        /// </summary>
        private int _MaxRecordLimit = 300;
        public int MaxRecordLimit
        {
            get { return _MaxRecordLimit; }
            set { _MaxRecordLimit = value; }
        }
    }
}
