/*
 * An RGBA color with channels from 0 to 255; the builders and strategies treat a null Color as
 * unset, so defaults can be filled in later.
 */
namespace Chameleon.Common.UI
{
    public class Color
    {
        public Color()
        {
        }

        /// <summary>
        /// Example: 0x336699 gives R 51, G 102, B 153 and full alpha; bits above the low 24 are
        /// ignored.
        /// </summary>
        public Color(int rgb) : this((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int A { get; set; }
    }
}
