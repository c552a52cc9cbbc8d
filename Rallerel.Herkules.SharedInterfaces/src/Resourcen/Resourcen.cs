using System;
using Rallerel.Herkules.SharedInterfaces.GUI ;
using System.Resources ;
using System.Reflection ;


namespace Rallerel.Herkules.SharedInterfaces.Resourcen
{
    public class Resourcen
    {
        public Resourcen()
        {

        }

        /// <summary>
        /// Two-step lookup: the item name maps to a Guid, and the Guid string is the resource key
        /// of the ToolDisplayProperties. A missing name throws on the Guid cast.
        /// </summary>
        public static ToolDisplayProperties LoadToolBarItem(ResourceManager rm, string ItemName)
        {
            Guid itemId = (Guid)rm.GetObject(ItemName);
            ToolDisplayProperties item = (ToolDisplayProperties)rm.GetObject(itemId.ToString());
            return item; 
        }

        /// <summary>
        /// Liefert die in der DLL enthaltene Ressource 
        /// </summary>
        /// <param name="ResourceName">Physikalischer Name der Ressource</param>
        /// <param name="assembly">Assemlby, in der die Ressource enthalten ist</param>
        /// <returns>Stream mit den Ressourcen-Daten</returns>
        public static System.IO.Stream GetEmbeddedResourceStream(string ResourceName, Assembly assembly)
        {
            return assembly.GetManifestResourceStream(ResourceName);
        }

        /// <summary>
        /// Liefert den Xml-Inhalt der in der DLL enthaltene Ressource 
        /// </summary>
        /// <param name="ResourceName">Physikalischer Name der Ressource</param>
        /// <param name="assembly">Assemlby, in der die Ressource enthalten ist</param>
        /// <returns>Xml-Inhalt der Ressource im String-Format</returns>
        public static string GetEmbeddedXml(string ResourceName, Assembly assembly)
        {
            // Failing here with a clear message beats a NullReferenceException in the reader
            // below.
            System.IO.Stream resourceStream = GetEmbeddedResourceStream(ResourceName, assembly);
            
            if (resourceStream == null)
                throw new Exception ("Die angegebene Resource konnte nicht geladen werden");
           

            System.IO.StreamReader sr = new System.IO.StreamReader(resourceStream);

            // Rewinds in case the stream is not at its start; manifest resource streams are
            // seekable.
            resourceStream.Position = 0;
            string ret = sr.ReadToEnd();

            // Closing the reader already closes the underlying stream; the second Close is
            // harmless.
            sr.Close();
            resourceStream.Close();

            return ret;
        }

    }



}
