/*
 * Holds the user's own data for one customer/branch address (own id, own code and expense
 * account), keyed by KundenId and FilialId, as a property bag whose public parameterless
 * constructor and read-write properties suit XML serialization.
 */
namespace Rallerel.Bestellclient.App.Shared.Orm
{
    /// <summary>
    /// Lokal gespeicherte eigene Angaben zu einer Kunden-/Filialadresse (XML-serialisierbar).
    /// </summary>
    public class KundenDatenLocalSettings
    {
        public KundenDatenLocalSettings() { }

        private int _KundenId;
        private int _FilialId;
        private string _EigeneId;
        private string _EigeneKennung;
        private string _AufwandsKonto;

        /// <summary>
        /// KundenId and FilialId together name the address; nothing here checks them for
        /// uniqueness.
        /// </summary>
        public int KundenId
        {
            get { return _KundenId; }
            set { _KundenId = value; }
        }

        public int FilialId
        {
            get { return _FilialId; }
            set { _FilialId = value; }
        }

        public string EigeneId
        {
            get { return _EigeneId; }
            set { _EigeneId = value; }
        }

        public string EigeneKennung
        {
            get { return _EigeneKennung; }
            set { _EigeneKennung = value; }
        }

        public string AufwandsKonto
        {
            get { return _AufwandsKonto; }
            set { _AufwandsKonto = value; }
        }
    }
}
