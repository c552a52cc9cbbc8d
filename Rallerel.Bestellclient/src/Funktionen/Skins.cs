using System.Drawing;

namespace Rallerel.Bestellclient.Funktionen
{
    /// <summary>
    /// Vorschaubilder der Designs für die Designgalerie.
    /// </summary>
    public static class Skins
    {
        /// <summary>
        /// Liefert das Vorschaubild eines Designs aus SkinImages; der Name wird ohne Leerzeichen und
        /// ohne Beachtung der Groß-/Kleinschreibung gesucht. Für ein unbekanntes Design null.
        /// </summary>
        public static Image GetSkinImage(string skinName)
        {
            SkinImages.ResourceManager.IgnoreCase = true;
            return SkinImages.ResourceManager.GetObject(skinName.Replace(" ", ""), SkinImages.Culture) as Image;
        }
    }
}
