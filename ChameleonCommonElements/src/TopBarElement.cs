/*
 * Top bar model with title text, background and text colors, and a navigation target.
 */
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    public class TopBarElement : IElement
    {
        public string NavUrl { get; set; }
        public Color BackgroundColor { get; set; }
        public Color TextColor { get; set; }
        public string Title { get; set; }
        
    }
}
