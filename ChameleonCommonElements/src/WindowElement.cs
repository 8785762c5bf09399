/*
 * Top-level window model: language, id, a top bar, and hamburger and content slots typed as
 * IElement, so they can hold any element type.
 */
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Common.Elements
{
    public class WindowElement : IElement
    {
        public string Language { get; set; }
        public string NavUrl { get; set; }
        public string Id { get; set; }
        public TopBarElement TopBarElement { get; set; }
        public IElement HamburgerElements { get; set; }

        public IElement ContentElements { get; set; }
    }
}
