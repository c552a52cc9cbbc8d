/*
 * Carries data about a Merkliste action to event handlers: a planner id, an article id, a list of
 * articles and the list's name. All four are plain settable properties with no constructor, so
 * anything the sender leaves unset arrives as 0 or null.
 */
using System;
using System.Collections.Generic;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.Shared.Panel.Merkliste
{
    public class MerklistenEventArgs : EventArgs
    {
        private int _PlanerId;
        private int _ArtikelId;
        private List<IArtikel> _ArtikelListe;
        private string _MerklistenName;

        public int PlanerId
        {
            get { return _PlanerId; }
            set { _PlanerId = value; }
        }

        public int ArtikelId
        {
            get { return _ArtikelId; }
            set { _ArtikelId = value; }
        }

        public List<IArtikel> ArtikelListe
        {
            get { return _ArtikelListe; }
            set { _ArtikelListe = value; }
        }

        public string MerklistenName
        {
            get { return _MerklistenName; }
            set { _MerklistenName = value; }
        }
    }
}
