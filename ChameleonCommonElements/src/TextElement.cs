/*
 * Text element model with color, boldness, size, alignment and an optional border. TextSize starts
 * at Normal rather than the enum's first value, Small, while TextAlignment starts at Left.
 */
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Extras;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
  public  class TextElement:IElement
    {
        public string NavUrl { get; set; }
        public Color TextColor { get; set; }
        public string Text { get; set; }
        public bool IsBold { get; set; }
        public TextSize TextSize { get; set; } = TextSize.Normal;
        public TextAlignment TextAlignment { get; set; }
        public BorderFrame Border { get; set; }
    }
}
