/*
 * Border settings used by text elements: color, thickness and corner radius.
 */
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements.Extras
{
  public  class BorderFrame
    {
        public Color BorderColor { get; set; }
        public int BorderSize { get; set; }
        public int BorderCornerRadius { get; set; }
    }
}
