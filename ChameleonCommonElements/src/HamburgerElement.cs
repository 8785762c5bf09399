/*
 * Hamburger menu entry model with text, icon, text color, navigation target and a parameter object
 * of any type.
 */
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    public class HamburgerElement : IElement
    {
        public string NavUrl { get; set; }
        public Color TextColor { get; set; }
        public string Icon { get; set; }
        public string Text { get; set; }
        public object Parameter { get; set; }
    }
}
