/*
 * These classes hand out blank bitmaps and one icon under image names. Every property getter
 * builds a new image of its class's size on each access; nothing is cached or shared between
 * calls. The same name in different classes yields the same empty picture at different sizes:
 * film_view gives 16x16 from Images16, 24x24 from Images24 and 48x48 from Images48. Each read
 * allocates a new GDI+ object, and only the caller holds it.
 */
using System.Drawing;

namespace Rallerel.Bestellclient.App.Shared
{
    /// <summary>
    /// Bilder 16x16 (leere Platzhalter).
    /// </summary>
    public static class Images16
    {
        /// <summary>
        /// This is the single factory for the class; every getter below calls it. A Bitmap created
        /// from only a width and height uses 32-bit ARGB pixels.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(16, 16); }

        /// <summary>
        /// Two reads of the same property return two distinct Bitmap objects, so comparing the
        /// results by reference never finds them equal.
        /// </summary>
        public static Bitmap book_blue_open2 { get { return Leer(); } }
        public static Bitmap cashier { get { return Leer(); } }
        public static Bitmap chart_line { get { return Leer(); } }
        public static Bitmap checkbox { get { return Leer(); } }
        public static Bitmap checkbox_unchecked { get { return Leer(); } }
        public static Bitmap delete { get { return Leer(); } }
        public static Bitmap export { get { return Leer(); } }
        public static Bitmap film_delete { get { return Leer(); } }
        public static Bitmap film_view { get { return Leer(); } }
        public static Bitmap find { get { return Leer(); } }
        public static Bitmap find_text { get { return Leer(); } }
        public static Bitmap index2 { get { return Leer(); } }
        public static Bitmap information { get { return Leer(); } }
        public static Bitmap nav_left_blue { get { return Leer(); } }
        public static Bitmap nav_right_blue { get { return Leer(); } }
        public static Bitmap navigate_beginning { get { return Leer(); } }
        public static Bitmap navigate_end { get { return Leer(); } }
        public static Bitmap navigate_left { get { return Leer(); } }
        public static Bitmap navigate_right { get { return Leer(); } }
        public static Bitmap note_add { get { return Leer(); } }
        public static Bitmap note_delete { get { return Leer(); } }
        public static Bitmap note_edit { get { return Leer(); } }
        public static Bitmap pencil { get { return Leer(); } }
        public static Bitmap pin2_green { get { return Leer(); } }
        public static Bitmap shopping_cart_edit { get { return Leer(); } }
        public static Bitmap sign_stop { get { return Leer(); } }
    }

    /// <summary>
    /// Bilder 24x24 (leere Platzhalter).
    /// </summary>
    public static class Images24
    {
        /// <summary>
        /// Follows the Images16 pattern at 24x24, and offers only three names at this size.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(24, 24); }

        public static Bitmap delete { get { return Leer(); } }
        public static Bitmap film_view { get { return Leer(); } }
        public static Bitmap pencil { get { return Leer(); } }
    }

    /// <summary>
    /// Bilder 48x48 (leere Platzhalter).
    /// </summary>
    public static class Images48
    {
        /// <summary>
        /// Every name here also exists in Images16, but not every Images16 name exists here;
        /// cashier and pencil, for example, have no 48x48 version.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(48, 48); }

        public static Bitmap book_blue_open2 { get { return Leer(); } }
        public static Bitmap film_delete { get { return Leer(); } }
        public static Bitmap film_view { get { return Leer(); } }
        public static Bitmap find_text { get { return Leer(); } }
        public static Bitmap index2 { get { return Leer(); } }
        public static Bitmap nav_left_blue { get { return Leer(); } }
        public static Bitmap nav_right_blue { get { return Leer(); } }
        public static Bitmap note_add { get { return Leer(); } }
        public static Bitmap note_delete { get { return Leer(); } }
        public static Bitmap note_edit { get { return Leer(); } }
        public static Bitmap pin2_green { get { return Leer(); } }
        public static Bitmap shopping_cart_edit { get { return Leer(); } }
    }

    /// <summary>
    /// Bilder 64x64 (leere Platzhalter).
    /// </summary>
    public static class Images64
    {
        /// <summary>
        /// Has a single 64x64 name and is built the same way as the other classes.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(64, 64); }

        public static Bitmap server_client_exchange { get { return Leer(); } }
    }

    /// <summary>
    /// Bilder 128x128 (leere Platzhalter).
    /// </summary>
    public static class Images128
    {
        /// <summary>
        /// Has a single 128x128 name, from its own 128x128 factory.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(128, 128); }

        public static Bitmap note_block { get { return Leer(); } }
    }

    /// <summary>
    /// Symbole 16x16 (leere Platzhalter).
    /// </summary>
    public static class Icons
    {
        /// <summary>
        /// Each read creates a new 16x16 bitmap and turns it into an Icon through the native handle
        /// from GetHicon. Every access therefore creates a new handle as well as a new Icon.
        /// </summary>
        public static Icon clock { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }
    }
}
