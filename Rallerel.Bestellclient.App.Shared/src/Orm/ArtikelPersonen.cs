/*
 * Holds an id and a name that can both be set freely; ToString returns the Name, so the object
 * shows as that text wherever it is displayed.
 */
namespace Rallerel.Bestellclient.App.Shared.Orm
{
    public class ArtikelPersonen
    {
        private int _Id;
        private string _Name;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
