/*
 * Captures every attached monitor to its own image file and records the saved paths.
 * TakeScreenshotPrivate clears the shared static list and calls ScreenshotMonitor once per screen.
 * Each call creates a device context for that monitor's device name, copies its pixels into a
 * bitmap with BitBlt, saves the bitmap, and appends the path to the list. Because the list and the
 * last path are static, every caller sees the results of the most recent capture.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Rallerel.Herkules.Kernel.Logging;
using System.IO;
using System.Drawing.Imaging;


namespace Rallerel.ErrorSys
{
    /// <summary>Everything related to creating screenshots is managed by this class.</summary>
    public class RisexceptionScreen
    {
      
        [DllImport("gdi32", EntryPoint="BitBlt")]
        private static extern int BitBlt(
        int hDestDC,
        int x,
        int y,
        int nWidth,
        int nHeight,
        IntPtr hSrcDC,
        int xSrc,
        int ySrc,
        int dwRop
        );

        [DllImport("gdi32", EntryPoint = "CreateDC")] 
        private static extern IntPtr CreateDC(
        string lpszDriver, 
        string lpszDevice, 
        string lpszOutput, 
        IntPtr lpInitData); 

        /// <summary>
        /// Private and assigned only here, so files are written as PNG. Its lower-cased name also
        /// supplies the file extension.
        /// </summary>
        static ImageFormat ScreenshotImageFormat = ImageFormat.Png;
        /// <summary>
        /// Cleared at the start of each capture, so it holds only the paths from the latest
        /// TakeScreenshotPrivate call, in screen order.
        /// </summary>
        private static ArrayList _takenScreenShots = new ArrayList();
        static string strScreenshotFullPath;

        public static ArrayList TakenScreenShots
        {
            get { return RisexceptionScreen._takenScreenShots; }
        }

        public static string ScreenshotFullPath
        {
            get { return RisexceptionScreen.strScreenshotFullPath; }
            set { RisexceptionScreen.strScreenshotFullPath = value; }
        }
        
        /// <summary>
        /// The monitor index is appended to the name before the extension is added. For "shot" on
        /// two screens this gives "shot0.png" and "shot1.png", and ScreenshotFullPath ends as the
        /// last one.
        /// </summary>
        public static void TakeScreenshotPrivate(string strFilename)
        {
            Screen[] screens = Screen.AllScreens;
            RisexceptionScreen.TakenScreenShots.Clear();

            for (int i = 0; i <= screens.Length - 1; i++)
            {
                ScreenshotMonitor(strFilename + i.ToString(), screens[i].Bounds, i, screens[i].DeviceName);
            }

        }
      
        private static void ScreenshotMonitor(string strFilename, Rectangle objRectangle,int index,string DeviceName)
        {
            Rectangle r = (Screen.PrimaryScreen).Bounds;
            
            // These are the monitor's width and height in pixels. A 1920 by 1080 monitor placed at
            // x = 1920 still gives w = 1920.
            int w = objRectangle.Right-objRectangle.Left;
            int h = objRectangle.Bottom-objRectangle.Top;

            Bitmap Bmp = new Bitmap(w, h);
            Graphics objGraphics = Graphics.FromImage(Bmp);

            // The device context is opened for this monitor's device name. Source coordinate 0,0
            // in the copy below is therefore this monitor's own top-left corner, not the virtual
            // desktop's.
            IntPtr ptr_Image = CreateDC("DISPLAY", DeviceName, null, IntPtr.Zero); 

            int intReturn;
            IntPtr intptrImage = objGraphics.GetHdc();
            intReturn = BitBlt(intptrImage.ToInt32(), 0, 0, w, h, ptr_Image, 0, 0, 13369376);
            // Pairs with GetHdc above; the Graphics object must not be used for other calls while
            // the handle is held.
            objGraphics.ReleaseHdc(intptrImage);
            string strFullFormat = ScreenshotImageFormat.ToString().ToLower();

            // Adds the extension only when the name does not already end in it. ImageFormat.Png
            // lower-cases to "png", so "shot0" becomes "shot0.png".
            if (Path.GetExtension(strFilename) != "." + strFullFormat)
            {
                strFilename = strFilename + "." + strFullFormat;
            }
            if (strFullFormat == "jpeg")
            {

                Bmp.Save(strFilename, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            else
            {
                Bmp.Save(strFilename, ScreenshotImageFormat);
            }
            RisexceptionScreen.TakenScreenShots.Add(strFilename);
            RisexceptionScreen.strScreenshotFullPath = strFilename;
        }
      
        
        /// <summary>
        /// Searches the installed GDI+ encoders one by one for an exact MIME type match such as
        /// "image/png". Returns null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String strMimeType)
        {
            
            ImageCodecInfo[] arrCodecInfo = ImageCodecInfo.GetImageEncoders();
            for (int intCounter = 0; intCounter < arrCodecInfo.Length; intCounter++)
            {
                if (arrCodecInfo[intCounter].MimeType == strMimeType)
                {
                    return arrCodecInfo[intCounter];
                }
            }
            
            return null;
        }
    }
}
