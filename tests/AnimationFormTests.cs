/*
 * Checks that a shape drawn on an AnimationForm's canvas shows up in its picture box once Delay
 * has run. It renders the box to a bitmap and reads back one pixel.
 */
using System.Drawing;
using System.Windows.Forms;
using Animation;
using Xunit;

// Mono's Windows Forms takes one UI thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    public class AnimationFormTests {
        [Fact]
        public void DelayShowsWhatWasDrawnOnTheCanvas()
        {
            using (AnimationForm form = new AnimationForm(50, 40)) {
                form.Show();
                // Pixel (49, 39) is the bottom-right corner of the 50 by 40 canvas.
                form.Canvas.FillRectangle(Brushes.Red, 49, 39, 1, 1);
                form.Delay(0);
                // The picture box is the form's first control, so the index reaches it without a
                // name.
                PictureBox box = (PictureBox)form.Controls[0];
                using (Bitmap shown = new Bitmap(box.Width, box.Height)) {
                    box.DrawToBitmap(shown, new Rectangle(0, 0, box.Width, box.Height));
                    Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(49, 39).ToArgb());
                }
            }
        }
    }
}
