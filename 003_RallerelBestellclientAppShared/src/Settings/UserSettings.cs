using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;


namespace Rallerel.Bestellclient.App.Shared.Settings
{
    /// <summary>
    /// Holds saved layout strings for four grids, in the form GridViewLayoutHelper.SaveLayout
    /// returns them. A null or empty entry makes LoadLayout leave the view as it is.
    /// </summary>
    [Serializable]
    public class GridViewSettings
    {
        private string _OffeneBestellungenView;
        private string _GelieferteWareView;
        private string _ArtikelBrowserView;
        private string _SammelTopfView;

        public string OffeneBestellungenView
        {
            get { return _OffeneBestellungenView; }
            set { _OffeneBestellungenView = value; }
        }
        public string GelieferteWareView
        {
            get { return _GelieferteWareView; }
            set { _GelieferteWareView = value; }
        }
        public string ArtikelBrowserView
        {
            get { return _ArtikelBrowserView; }
            set { _ArtikelBrowserView = value; }
        }
        public string SammelTopfView
        {
            get { return _SammelTopfView; }
            set { _SammelTopfView = value; }
        }


    }
    public static class GridViewLayoutHelper
    {
        /// <summary>
        /// Writes the view's layout into memory and returns it as a string.
        /// </summary>
        public static string SaveLayout(DevExpress.XtraGrid.Views.Grid.GridView  view)
        {
            string result = "";

            MemoryStream ms = new MemoryStream();
            view.SaveLayoutToStream(ms);
            // Without rewinding, ReadToEnd would start at the end of the stream and return an
            // empty string.
            ms.Position = 0; // Replace MemoryStream position with 0 
            // Disposing the reader also closes the MemoryStream.
            using (StreamReader reader = new StreamReader(ms))
            {
                result = reader.ReadToEnd();
                return result;
            }

        }
        /// <summary>
        /// A null or empty layout restores nothing, and the view keeps its current layout.
        /// </summary>
        public static void LoadLayout(DevExpress.XtraGrid.Views.Grid.GridView view, string streamLayout)
        {
            if (streamLayout != null && streamLayout.Length > 0)
            {
                using (MemoryStream stream1 = new MemoryStream())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream1))
                    {

                        streamWriter.Write(streamLayout);
                        // Flush pushes the buffered characters into the stream; without it the
                        // restore could read an empty or partial layout.
                        streamWriter.Flush();
                        // Rewinds so the restore reads from the first byte.
                        stream1.Position = 0;


                        view.RestoreLayoutFromStream(stream1);
                    }
                }
            }
        }
    }
}
