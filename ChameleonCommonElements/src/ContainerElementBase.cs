/*
 * Shared model for elements holding child elements, with background, layout direction, scrolling
 * and a root flag; grid and pager elements extend it.
 */
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Chameleon.Common.Elements
{
    public class ContainerElementBase : IElement
    {
        public string NavUrl { get; set; }
        public bool IsRootElement { get; set; }
        public Color BackgroundColor { get; set; }
        public string BackgroundImage { get; set; }

        /// <summary>
        /// Overrides the serializer's type-name setting for this list value itself.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.None)]
        public IList<IElement> Elements { get; set; }

        public LayoutOrientation LayoutOrientation { get; set; }
        public bool Scrollable { get; set; }
    }
}
