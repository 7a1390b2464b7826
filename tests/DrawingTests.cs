using System.Drawing;
using CYNOTEC.Controls;
using Xunit;
using Control = CYNOTEC.Controls.MilaRa.MilaRa;

// Mono's Windows Forms and its text drawing are not safe to use from parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MilaRa.Tests
{
    public class DrawingTests
    {
        private static Bitmap Draw(Control connector)
        {
            Bitmap bitmap = new Bitmap(connector.Width, connector.Height);
            connector.DrawToBitmap(bitmap, new Rectangle(0, 0, connector.Width, connector.Height));
            return bitmap;
        }

        // The control scales with the font, so colours are counted rather than sampled at fixed places.
        private static int CountPixels(Control connector, Color color)
        {
            int count = 0;
            using (Bitmap bitmap = Draw(connector))
            {
                for (int x = 0; x < bitmap.Width; ++x)
                {
                    for (int y = 0; y < bitmap.Height; ++y)
                    {
                        count += bitmap.GetPixel(x, y).ToArgb() == color.ToArgb() ? 1 : 0;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void ShowsPanelOutlinesAndPinsInTheirStateColors()
        {
            Control connector = new Control();
            PinGroup inputs = new PinGroup("digital inputs");
            connector.PinGroups.Add(inputs);
            connector.AssignPin(0, "1", "DI0", inputs, 0);
            connector.SetPinColors(135, Color.Orange, Color.SteelBlue);

            // About 320 pixels of a 24 x 18 pin show its fill colour around its number.
            int grayBefore = CountPixels(connector, Color.LightGray);
            Assert.True(grayBefore > 135 * 300);
            Assert.True(CountPixels(connector, Color.SteelBlue) > 250);
            Assert.True(CountPixels(connector, Color.Silver) > 10000);
            Assert.True(CountPixels(connector, Color.MintCream) > 50000);
            Assert.Equal(0, CountPixels(connector, Color.LimeGreen));

            connector.SetPort(0, 1);

            int green = CountPixels(connector, Color.LimeGreen);
            Assert.True(green > 250);
            Assert.Equal(grayBefore - green, CountPixels(connector, Color.LightGray));
        }

        [Fact]
        public void MovesPinsWithTheOutlinesWhenResizedAfterTheFirstPaint()
        {
            Control connector = new Control();
            Draw(connector).Dispose();

            // At 400 pixels wide each outline is 190 wide, so the first pin of each connector
            // starts at 73 and at 272, 26 pixels left of the outline's centre, on row 62.
            connector.Width = 400;
            using (Bitmap bitmap = Draw(connector))
            {
                Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(76, 65).ToArgb());
                Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(275, 65).ToArgb());
            }
        }
    }
}
