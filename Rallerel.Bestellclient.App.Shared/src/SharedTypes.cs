using System.Drawing;

namespace Rallerel.Bestellclient.App.Shared
{
    /// <summary>
    /// Art der Fortschrittsanzeige eines Wartedialogs oder Overlays. Percent zeigt wie Proceeding den
    /// Fortschritt in Prozent; MarqueeProgressBar und Wheel laufen wie Marquee ohne Fortschrittswert.
    /// </summary>
    public enum ProgresBarType
    {
        None,
        Marquee,
        Proceeding,
        Percent = Proceeding,
        MarqueeProgressBar = Marquee,
        Wheel = Marquee
    }

    /// <summary>
    /// Die gemeinsamen Eigenschaften eines Status-Overlays.
    /// </summary>
    public interface IOverlayProperties
    {
        string StatusText { get; set; }
        ProgresBarType ProgresBarType { get; set; }
        Image Image { get; set; }
    }

    /// <summary>
    /// Methode ohne Parameter, z.B. für BeginInvoke.
    /// </summary>
    public delegate void EmptyDelegate();

    /// <summary>
    /// Dateiformat eines Exports; der Name ist zugleich die Dateiendung.
    /// </summary>
    public enum ExportType
    {
        Xls,
        Xlsx,
        Csv,
        Pdf,
        Html,
        None
    }

    /// <summary>
    /// Lage eines Bildes in einer Fläche.
    /// </summary>
    public enum ImagePosition
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        Center,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    /// <summary>
    /// Bearbeitung eines Hintergrundbildes vor dem Zeichnen.
    /// </summary>
    public enum ImageOperation
    {
        None,
        Translucent,
        GrayScale
    }
}
