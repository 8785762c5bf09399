/*
 * Image element model: source URL, width and height as percentages, and an aspect-fit flag.
 */
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Common.Elements
{
    public class ImageElement:IElement
    {
        public string NavUrl { get; set; }

        public string ImageUrl { get; set; }
        public float WidthPercentage { get; set; }
        public float HeighPercentage { get; set; }
        public bool AspectFit { get; set; }
    }
}
