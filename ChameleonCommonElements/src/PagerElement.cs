/*
 * Container whose children are shown as pages, optionally with an indicator at top or bottom.
 */
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Common.Elements
{
    public class PagerElement:ContainerElementBase
    {
      
        public bool WithIndicator { get; set; }
        public PagerIndicatorPosition PagerIndicatorPosition { get; set; }
    }
}
