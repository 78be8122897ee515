/*
 * Reshapes a form or a button to the non-background pixels of a bitmap, but only after the
 * signature exchange has succeeded. GenerateSkins sizes the control to the bitmap and sets it as
 * the background. It then clips the control's region to a path that is built by scanning the
 * bitmap row by row. Any other control type is only resized.
 */
namespace Calletro.Valleno.DLL.AK_Skins
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class Skins
    {
        public static void GenerateSkins(Control control, Bitmap bitmap)
        {
            // While the outcome is false, reading it here also stops any later signature write
            // from being checked.
            if (!AK_Signature.IsSuccessSignature)
                return;

            if ((control == null) || (bitmap == null))
                return;

            control.Width = bitmap.Width;
            control.Height = bitmap.Height;

            if (control is Form)
            {
                Form form = (Form)control;
                
                form.Width += 15;
                form.Height += 35;

                form.FormBorderStyle = FormBorderStyle.None;
                form.BackgroundImage = bitmap;

                using (GraphicsPath gp = CalculateControlGraphicPath(bitmap))
                    form.Region = new Region(gp);
            }
            else if (control is Button)
            {
                Button button = (Button)control;

                button.Text = "";
                button.Cursor = System.Windows.Forms.Cursors.Hand;
                button.BackgroundImage = bitmap;

                using (GraphicsPath gp = CalculateControlGraphicPath(bitmap))
                    button.Region = new Region(gp);

            }
        }

        private static GraphicsPath CalculateControlGraphicPath(Bitmap bitmap)
        {
            // Create a new GraphicsPath.
            GraphicsPath gp = new GraphicsPath();
            // Pixels that match the top-left pixel's color are left out of the region.
            Color tranceparentColor = bitmap.GetPixel(0, 0);

            int startX = 0;
            for (int h = 0; h < bitmap.Height; h++ )
            {
                startX = 0;
                for (int w = 0; w < bitmap.Width; w++ )
                {
                    if (bitmap.GetPixel(w, h) != tranceparentColor)
                    {
                        startX = w;

                        int endX = w;
                        for (endX = startX; endX < bitmap.Width; endX++)
                        {
                            // if found transparent color, then create the region upto this point from start point
                            if (bitmap.GetPixel(endX, h) == tranceparentColor)
                            {
                                break;
                            }
                        }

                        // Each run of non-background pixels on a row becomes a rectangle one pixel
                        // high. For example, on row 3 with shape pixels at x=4..9, this adds
                        // Rectangle(4,3,6,1).
                        gp.AddRectangle(new Rectangle(startX,h, endX-startX, 1));
                        // Jumps to the background pixel that ends the run, or to Width. The loop's
                        // w++ then steps past it.
                        w = endX;
                    }
                }
            }
            return gp;
        }
    }
}
