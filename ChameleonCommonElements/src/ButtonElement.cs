/*
 * Button element model: display text plus the navigation target from IElement.
 */
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Common.Elements
{
    public class ButtonElement:IElement
    {
        public string NavUrl { get; set; }
        public string Text { get; set; }
    }
}
