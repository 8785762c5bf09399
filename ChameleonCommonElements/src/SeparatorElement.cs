/*
 * Separator line model with a color and a height that starts at 1 unless set.
 */
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    public class SeparatorElement:IElement
    {
        public string NavUrl { get; set; }
        public Color Color { get; set; }
        public int Height { get; set; } = 1;
        
    }
}
