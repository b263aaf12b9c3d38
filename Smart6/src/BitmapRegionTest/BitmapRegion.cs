using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BitmapRegionTest
{
    /// <summary>
    /// Gives a control the shape of a bitmap: the pixels that are not fully transparent.
    /// </summary>
    public class BitmapRegion
    {
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            // One rectangle per run of visible pixels in each row.
            GraphicsPath path = new GraphicsPath();
            for (int y = 0; y < bitmap.Height; y++)
            {
                int x = 0;
                while (x < bitmap.Width)
                {
                    if (bitmap.GetPixel(x, y).A == 0)
                    {
                        x++;
                        continue;
                    }
                    int start = x;
                    while (x < bitmap.Width && bitmap.GetPixel(x, y).A != 0)
                        x++;
                    path.AddRectangle(new Rectangle(start, y, x - start, 1));
                }
            }

            control.Region = new Region(path);
            control.BackgroundImage = bitmap;
        }
    }
}
