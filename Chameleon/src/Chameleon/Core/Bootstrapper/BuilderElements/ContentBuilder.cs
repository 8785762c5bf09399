/*
 * Builds one ContainerElement for a window's content or hamburger menu by appending elements in
 * call order through chained methods. The text helpers read the builder's text color at the moment
 * each is called, and a null color is left for AppBuilder.AddWindow to fill from its defaults.
 * Build hands back the same container each time, so elements added after Build still appear in it.
 */
using System.Collections.Generic;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Extras;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;
using Chameleon.Core.Bootstrapper.Interfaces;

namespace Chameleon.Core.Bootstrapper.BuilderElements
{
    public class ContentBuilder : IContentBuilder
    {
        /// <summary>
        /// Elements is set here so Add never meets a null list.
        /// </summary>
        private readonly ContainerElement _container = new ContainerElement { Elements = new List<IElement>() };
        private Color _textColor;

        public ContentBuilder SetBackgroundColor(Color color)
        {
            _container.BackgroundColor = color;
            return this;
        }

        public ContentBuilder SetOrientation(LayoutOrientation orientation)
        {
            _container.LayoutOrientation = orientation;
            return this;
        }

        public ContentBuilder SetTextColor(Color color)
        {
            // Affects only text added after this call; earlier text keeps the color it was given.
            _textColor = color;
            return this;
        }

        public ContentBuilder SetScrollable(bool scrollable)
        {
            _container.Scrollable = scrollable;
            return this;
        }

        public ContentBuilder AddTransparentSeparator(float height)
        {
            // The height is truncated toward zero, so 2.9 becomes 2.
            return Add(new SeparatorElement { Color = Colors.Transparent, Height = (int)height });
        }

        public ContentBuilder AddStandardHamburgerElement(string icon, string text, Color textColor, string navUrl)
        {
            return Add(new HamburgerElement { Icon = icon, Text = text, TextColor = textColor, NavUrl = navUrl });
        }

        public ContentBuilder AddFullWidthImage(string url)
        {
            // A width of 1 is the whole screen width, and with no height set the image keeps its
            // aspect.
            return Add(new ImageElement { ImageUrl = url, WidthPercentage = 1, AspectFit = true });
        }

        public ContentBuilder AddCustomSizeImage(string url, float widthPercentage, float heightPercentage = 0, string action = null)
        {
            // A heightPercentage of 0 lets the height follow the image's aspect. A non-null action
            // becomes the element's NavUrl, which is followed when the image is tapped.
            return Add(new ImageElement { ImageUrl = url, WidthPercentage = widthPercentage, HeighPercentage = heightPercentage, NavUrl = action });
        }

        public ContentBuilder AddCustomText(string text, TextSize size, bool isBold, Color color, TextAlignment alignment, BorderFrame border)
        {
            return Add(new TextElement { Text = text, TextSize = size, IsBold = isBold, TextColor = color, TextAlignment = alignment, Border = border });
        }

        public ContentBuilder AddTitleText(string text, TextAlignment alignment)
        {
            return AddCustomText(text, TextSize.Large, true, _textColor, alignment, null);
        }

        public ContentBuilder AddText(string text, TextAlignment alignment = TextAlignment.Left)
        {
            return AddCustomText(text, TextSize.Normal, false, _textColor, alignment, null);
        }

        public ContentBuilder AddTextWithBold(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
        {
            return AddCustomText(text, TextSize.Normal, true, _textColor, alignment, border);
        }

        public ContainerElement Build()
        {
            return _container;
        }

        private ContentBuilder Add(IElement element)
        {
            _container.Elements.Add(element);
            return this;
        }
    }
}
