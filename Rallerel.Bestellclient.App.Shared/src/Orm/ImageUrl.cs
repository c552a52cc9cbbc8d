/*
 * Plain holder of two strings, Bezeichnung and Url. Both start as null and have no validation.
 */
namespace Rallerel.Bestellclient.App.Shared.Orm
{
    public class ImageUrl
    {
        private string _Bezeichnung;
        private string _Url;
        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }
        public string Url
        {
            get { return _Url ; }
            set { _Url = value; }
        }
    }
}
