/*
 * Provides named images grouped by pixel size: Images16, Images24, Images32 and Images48 return
 * square bitmaps of 16, 24, 32 and 48 pixels, and Icons returns 16 pixel icons. Every property
 * getter delegates to its own class's private Leer factory, so each read builds a new, empty image
 * of that class's size instead of handing out a shared instance. Nothing is cached or shared
 * between calls. The same name in two classes, such as box_into in Images16, Images24 and
 * Images48, yields images that differ only in size.
 */
using System.Drawing;

namespace Rallerel.Bestellclient
{
    /// <summary>
    /// Bilder 16x16 (leere Platzhalter).
    /// </summary>
    public static class Images16
    {
        /// <summary>
        /// Every Images16 property calls this, so two reads of the same property, such as
        /// Images16.box twice, give two distinct Bitmap objects; code that compares images by
        /// reference sees different objects, and each returned Bitmap belongs to the caller, who
        /// disposes it.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(16, 16); }

        /// <summary>
        /// The leading underscore lets the name stand, since lock alone is a C# keyword; the same
        /// spelling is used in Images32, Images48 and Icons.
        /// </summary>
        public static Bitmap _lock { get { return Leer(); } }
        public static Bitmap box { get { return Leer(); } }
        public static Bitmap box_into { get { return Leer(); } }
        public static Bitmap box_view { get { return Leer(); } }
        public static Bitmap delete { get { return Leer(); } }
        public static Bitmap document { get { return Leer(); } }
        public static Bitmap document_chart { get { return Leer(); } }
        public static Bitmap document_view { get { return Leer(); } }
        public static Bitmap download { get { return Leer(); } }
        public static Bitmap earth { get { return Leer(); } }
        public static Bitmap earth2 { get { return Leer(); } }
        public static Bitmap exit { get { return Leer(); } }
        public static Bitmap export { get { return Leer(); } }
        public static Bitmap film_view { get { return Leer(); } }
        public static Bitmap find { get { return Leer(); } }
        public static Bitmap floppy_disk2 { get { return Leer(); } }
        public static Bitmap folder3_movie { get { return Leer(); } }
        public static Bitmap folder_out { get { return Leer(); } }
        public static Bitmap help2 { get { return Leer(); } }
        public static Bitmap key_edit { get { return Leer(); } }
        public static Bitmap keys { get { return Leer(); } }
        public static Bitmap money { get { return Leer(); } }
        public static Bitmap note_block { get { return Leer(); } }
        public static Bitmap note_into { get { return Leer(); } }
        public static Bitmap package_view { get { return Leer(); } }
        public static Bitmap preferences_edit { get { return Leer(); } }
        public static Bitmap printer2 { get { return Leer(); } }
        public static Bitmap redo { get { return Leer(); } }
        public static Bitmap shopping_basket_edit { get { return Leer(); } }
        public static Bitmap shopping_cart_edit { get { return Leer(); } }
        public static Bitmap shopping_cart_ok { get { return Leer(); } }
        public static Bitmap table2_selection_all { get { return Leer(); } }
        public static Bitmap table2_selection_column { get { return Leer(); } }
        public static Bitmap table2_selection_row { get { return Leer(); } }
        public static Bitmap undo { get { return Leer(); } }
        public static Bitmap window_information { get { return Leer(); } }
        public static Bitmap window_view { get { return Leer(); } }
    }

    /// <summary>
    /// Bilder 24x24 (leere Platzhalter).
    /// </summary>
    public static class Images24
    {
        /// <summary>
        /// Same factory as in Images16 but 24 by 24 pixels; moving a property name between these
        /// classes changes only the size it returns, because every class builds its image the same
        /// way.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(24, 24); }

        /// <summary>
        /// box_closed_add and box_closed_delete exist here and in Images48 but not in Images16 or
        /// Images32, so a caller switching sizes must first check that the target class has the
        /// name.
        /// </summary>
        public static Bitmap box_closed_add { get { return Leer(); } }
        public static Bitmap box_closed_delete { get { return Leer(); } }
        public static Bitmap box_into { get { return Leer(); } }
        public static Bitmap delete { get { return Leer(); } }
        public static Bitmap export { get { return Leer(); } }
        public static Bitmap film_view { get { return Leer(); } }
        /// <summary>
        /// house_checkbox_checked is found only in Images24 and Images48.
        /// </summary>
        public static Bitmap house_checkbox_checked { get { return Leer(); } }
        public static Bitmap note_into { get { return Leer(); } }
        public static Bitmap shopping_basket_edit { get { return Leer(); } }
        public static Bitmap shopping_cart_edit { get { return Leer(); } }
        public static Bitmap table2_information { get { return Leer(); } }
        public static Bitmap table2_replace { get { return Leer(); } }
        public static Bitmap table2_selection_all { get { return Leer(); } }
        public static Bitmap table2_selection_column { get { return Leer(); } }
        public static Bitmap table2_selection_row { get { return Leer(); } }
    }

    /// <summary>
    /// Bilder 32x32 (leere Platzhalter).
    /// </summary>
    public static class Images32
    {
        /// <summary>
        /// Factory for the 32 by 32 class, which holds the fewest bitmap names; all of them except
        /// floppy_disk also appear in Images48.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(32, 32); }

        public static Bitmap _lock { get { return Leer(); } }
        public static Bitmap document_view { get { return Leer(); } }
        public static Bitmap download { get { return Leer(); } }
        /// <summary>
        /// floppy_disk here differs from floppy_disk2 in Images16 and Images48, so code moving
        /// between sizes must use the name of the matching class.
        /// </summary>
        public static Bitmap floppy_disk { get { return Leer(); } }
        public static Bitmap folder_out { get { return Leer(); } }
        public static Bitmap key_edit { get { return Leer(); } }
        public static Bitmap keys { get { return Leer(); } }
        public static Bitmap printer2 { get { return Leer(); } }
    }

    /// <summary>
    /// Bilder 48x48 (leere Platzhalter).
    /// </summary>
    public static class Images48
    {
        /// <summary>
        /// Factory for 48 by 48 images; every read again creates a new Bitmap.
        /// </summary>
        private static Bitmap Leer() { return new Bitmap(48, 48); }

        public static Bitmap _lock { get { return Leer(); } }
        public static Bitmap box_closed_add { get { return Leer(); } }
        public static Bitmap box_closed_delete { get { return Leer(); } }
        public static Bitmap box_into { get { return Leer(); } }
        public static Bitmap box_view { get { return Leer(); } }
        public static Bitmap delete { get { return Leer(); } }
        public static Bitmap document { get { return Leer(); } }
        public static Bitmap document_view { get { return Leer(); } }
        public static Bitmap download { get { return Leer(); } }
        public static Bitmap export { get { return Leer(); } }
        public static Bitmap film_view { get { return Leer(); } }
        public static Bitmap find { get { return Leer(); } }
        public static Bitmap floppy_disk2 { get { return Leer(); } }
        public static Bitmap folder3_movie { get { return Leer(); } }
        public static Bitmap folder_out { get { return Leer(); } }
        public static Bitmap house_checkbox_checked { get { return Leer(); } }
        public static Bitmap key_edit { get { return Leer(); } }
        public static Bitmap keys { get { return Leer(); } }
        public static Bitmap note_block { get { return Leer(); } }
        public static Bitmap note_into { get { return Leer(); } }
        public static Bitmap package_view { get { return Leer(); } }
        /// <summary>
        /// palette2 exists only in this class, so no smaller size of it can be requested.
        /// </summary>
        public static Bitmap palette2 { get { return Leer(); } }
        public static Bitmap printer2 { get { return Leer(); } }
        public static Bitmap shopping_basket_edit { get { return Leer(); } }
        public static Bitmap shopping_cart_edit { get { return Leer(); } }
        public static Bitmap shopping_cart_ok { get { return Leer(); } }
        public static Bitmap table2_information { get { return Leer(); } }
        public static Bitmap table2_replace { get { return Leer(); } }
        public static Bitmap table2_selection_all { get { return Leer(); } }
        public static Bitmap table2_selection_column { get { return Leer(); } }
        public static Bitmap table2_selection_row { get { return Leer(); } }
        public static Bitmap window_information { get { return Leer(); } }
    }

    /// <summary>
    /// Symbole 16x16 (leere Platzhalter).
    /// </summary>
    public static class Icons
    {
        /// <summary>
        /// Builds a new 16 by 16 bitmap, gets an icon handle from it with GetHicon and wraps that
        /// handle with Icon.FromHandle, so each read of an Icons property runs all three steps and
        /// returns a new Icon object.
        /// </summary>
        private static Icon Leer() { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }

        /// <summary>
        /// These three names also exist as bitmaps in Images16 and Images48 (_lock, box_view,
        /// package_view), so a form can use an icon and a bitmap of the same name at different
        /// sizes.
        /// </summary>
        public static Icon _lock { get { return Leer(); } }
        public static Icon box_view { get { return Leer(); } }
        public static Icon package_view { get { return Leer(); } }
    }
}
