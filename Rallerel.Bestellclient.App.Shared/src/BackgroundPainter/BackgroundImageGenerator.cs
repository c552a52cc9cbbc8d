using System;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace Rallerel.Bestellclient.App.Shared.BackgroundPainter
{
    /// <summary>
    /// Builds a bitmap the size of a control with a picture drawn at a chosen spot, and applies it
    /// as a control background. All helpers are static.
    /// </summary>
    public class BackgroundImageGenerator
    {
        public BackgroundImageGenerator()
        {
        }

        #region public methods

        /// <summary>
        /// Sets the background image for the given tree list.
        /// </summary>
        /// <param name="treeList">The tree list to be modified.</param>
        /// <param name="image">The image to be applied to the background of the
        /// tree list.</param>
        public static void SetTreeListBackgroundImage(TreeList treeList, Image image)
        {
            Padding padding = new Padding(20); // space between image and list bounds

            // Begin/EndUpdate batches the changes into one repaint, and the finally block unlocks
            // the list even if building the image throws.
            treeList.BeginUpdate();
            try
            {
                // The bitmap is fixed to the size at call time. Nothing here builds it again when
                // the list is resized.
                treeList.BackgroundImage =
                    GenerateControlBackgroundImage(
                    treeList.Size, image, ImagePosition.BottomRight,
                    padding, ImageOperation.Translucent);

                // Rows and the empty area must be transparent or they hide the background image.
                treeList.Appearance.Empty.BackColor = Color.Transparent;
                treeList.Appearance.Row.BackColor = Color.Transparent;
            }
            finally
            {
                treeList.EndUpdate();
            }
        }
    
        /// <summary>
        /// Sets the background image for the given grid and view.
        /// </summary>
        /// <param name="grid">The grid control to be modified.</param>
        /// <param name="view">The view of the grid control to be modified.</param>
        /// <param name="image">The image to be applied to the background of the
        /// grid control.</param>
        public static void SetGridBackgroundImage(GridControl grid, GridView view, Image image)
        {
            // Each flag below widens the gap so the picture stays clear of grid chrome. With
            // footer, group panel and headers shown, Bottom = 40 and Top = 20 + GroupRowHeight +
            // ColumnPanelRowHeight.
            Padding padding = new Padding(20); // space between image and grid bounds

            // additional adjustments to interior spacing...

            if (view.OptionsView.ShowFooter)
                padding.Bottom += 20; // add some space for the footer
            
            if (view.OptionsView.ShowGroupPanel)
                padding.Top += view.GroupRowHeight; // add some space for the group panel
            
            if (view.OptionsView.ShowColumnHeaders) // add some space for the column headers
                padding.Top += view.ColumnPanelRowHeight;

            // Estimates whether a vertical scrollbar appears. With 30 rows of 20 px, the 600 px
            // plus padding exceeds a 400 px client area, so Right grows from 20 to 40.
            if (view.DataRowCount > 0
                && view.DataRowCount * view.RowHeight + padding.Bottom + padding.Top > grid.ClientSize.Height)
                // there are enough rows to scroll, so put some space at the right
                padding.Right += 20; // scrollbar width

            // Left is only read for left-aligned positions, so with BottomRight it does not move
            // the picture.
            if (view.OptionsView.ShowIndicator)
                padding.Left = view.IndicatorWidth; // the indicator adds space

            // adjustments end here...

            view.BeginUpdate();
            try
            {
                try
                {
                    // ClientSize is used here, unlike the tree list, so borders are excluded.
                    grid.BackgroundImage =
                        GenerateControlBackgroundImage(
                        grid.ClientSize, image, ImagePosition.BottomRight,
                        padding, ImageOperation.Translucent);

                    view.Appearance.Empty.BackColor = Color.Transparent;
                    view.Appearance.Row.BackColor = Color.Transparent;
                }catch(Exception ex)
                {
                    ex.ToString();
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }



        /// <summary>
        /// Generates the background image for the given control client size.
        /// </summary>
        /// <param name="controlClientSize">Size of the control client.</param>
        /// <param name="image">The image.</param>
        /// <returns>Image with same dimensions as client.</returns>
        public static Image GenerateControlBackgroundImage(
            Size controlClientSize, Image image)
        {
            // Defaults are bottom right, no padding and no colour change, so the image is drawn as
            // it is.
            return GenerateControlBackgroundImage(controlClientSize, image,
                ImagePosition.BottomRight, new Padding(), ImageOperation.None);
        }

        /// <summary>
        /// Generates the background image for the given control client size
        /// and background image position.
        /// </summary>
        /// <param name="controlClientSize">Size of the control client.</param>
        /// <param name="image">The image.</param>
        /// <param name="imagePosition">The position.</param>
        /// <returns>Image with same dimensions as client.</returns>
        public static Image GenerateControlBackgroundImage(
            Size controlClientSize, Image image, ImagePosition imagePosition)
        {
            return GenerateControlBackgroundImage(controlClientSize, image,
                imagePosition, new Padding(), ImageOperation.None);
        }

        
        /// <summary>
        /// Generates the control background image.
        /// </summary>
        /// <param name="controlClientSize">Size of the control client.</param>
        /// <param name="image">The image.</param>
        /// <param name="imagePosition">The image position.</param>
        /// <param name="padding">The padding around the image object related to the control
        /// in which the image is painted.</param>
        /// <returns>Image with same dimensions as client.</returns>
        public static Image GenerateControlBackgroundImage(
            Size controlClientSize, Image image, ImagePosition imagePosition,
            Padding padding, ImageOperation operation)
        {
            // Clearing to transparent leaves everything outside the picture see-through.
            Color colorKey = Color.Transparent;

            // The background image that will be completed in this method.
            Bitmap resultImage = new Bitmap(
                controlClientSize.Width == 0 ? 1 : controlClientSize.Width,
                controlClientSize.Height == 0 ? 1 : controlClientSize.Height);       
            
            // Prepare the background image (it might be the input image).
            Image backgroundImage = image;

            // The effect is painted onto a copy, so the caller's image is never changed.
            if (operation != ImageOperation.None)
            {
                Bitmap bitmap = new Bitmap(image.Width, image.Height);
                Graphics g = Graphics.FromImage(bitmap);

                // Create the proper color matrix.
                System.Drawing.Imaging.ColorMatrix cm = null;
                if (operation == ImageOperation.GrayScale)
                {
                    // Luminance weights. Every output channel gets the same weighted sum and alpha
                    // is kept. Pure red (255,0,0) becomes about 76 in each channel.
                    cm=new System.Drawing.Imaging.ColorMatrix(new float[][]{
                        new float[] {0.30f, 0.30f, 0.30f, 0, 0},
                        new float[] {0.59f, 0.59f, 0.59f, 0, 0},
                        new float[] {0.11f, 0.11f, 0.11f, 0, 0},
                        new float[] {0,    0,    0,    1, 0},
                        new float[] {0,    0,    0,    0, 1}});
                }
                else if (operation == ImageOperation.Translucent)
                {
                    cm=new System.Drawing.Imaging.ColorMatrix();
                    // Scales alpha only: an opaque pixel (255) ends up at about 127, half
                    // transparent.
                    cm.Matrix33 = 0.5f;
                }

                System.Drawing.Imaging.ImageAttributes iattr = 
                    new System.Drawing.Imaging.ImageAttributes();
                iattr.SetColorMatrix(cm);

                // Paint the copy of the original image with color effects.
                g.DrawImage(image, 
                    new Rectangle(0, 0, image.Width, image.Height),  // destination rectangle 
                    0,0,                            // source rectangle x-y coordinates
                    image.Width,                    // source rectangle width
                    image.Height,                   // source rectangle height
                    GraphicsUnit.Pixel,             // source unit of measure
                    iattr);

                iattr.Dispose(); 
                g.Dispose();

                backgroundImage = bitmap;
            }

            // Paint backgroundImage onto resultImage.
            Graphics graphics = Graphics.FromImage(resultImage);
            graphics.Clear(colorKey); // clean the area
            graphics.DrawImage(backgroundImage, 
                GetImageLocation(
                    controlClientSize, backgroundImage, imagePosition, padding));
            graphics.Dispose();

            // Only the temporary copy is disposed. The caller's image stays theirs, and the
            // returned bitmap belongs to the caller.
            if (operation != ImageOperation.None)
            {
                backgroundImage.Dispose();
            }

            return resultImage;
        }

        #endregion


        #region helping members

        /// <summary>
        /// Calculates the image location.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <param name="image">The image.</param>
        /// <param name="position">The position.</param>
        /// <param name="padding">The padding.</param>
        /// <returns></returns>
        private static Point GetImageLocation(
            Size size, Image image, ImagePosition position,
            Padding padding)
        {
            // Worked example: area 400x300, image 100x50, padding 20, BottomRight gives (280,
            // 230). Centred positions ignore padding. An image larger than the area gives negative
            // values and is clipped.
            double x = 0, y = 0;

            // Horizontal coordinate.
            if (position == ImagePosition.TopLeft ||
                position == ImagePosition.BottomLeft ||
                position == ImagePosition.MiddleLeft)
            {
                x = padding.Left;
            }
            else if (position == ImagePosition.TopCenter ||
                position == ImagePosition.Center ||
                position == ImagePosition.BottomCenter)
            {
                // Fractions are cut off by the int cast: (401 - 100) / 2 = 150.5 becomes 150.
                x = (double)size.Width / 2 - (double)image.Width / 2;
            }
            else
            {
                // Covers TopRight, MiddleRight, BottomRight and any other value.
                x = (double)size.Width - image.Width - padding.Right;
            }

            // Vertical coordinate.
            if (position == ImagePosition.TopLeft ||
                position == ImagePosition.TopCenter ||
                position == ImagePosition.TopRight)
            {
                y = padding.Top;
            }
            else if (position == ImagePosition.MiddleLeft ||
                position == ImagePosition.Center ||
                position == ImagePosition.MiddleRight)
            {
                y = (double)size.Height / 2 - (double)image.Height / 2;
            }
            else
            {
                y = (double)size.Height - image.Height - padding.Bottom;
            }

            return new Point((int)x, (int)y);
        }
        
        #endregion
    }
}
