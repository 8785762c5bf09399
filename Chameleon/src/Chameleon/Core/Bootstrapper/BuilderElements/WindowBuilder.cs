/*
 * Fills one WindowElement from an id, a top bar and two content builders, then hands out that same
 * object, which AppBuilder.AddWindow completes with default colors.
 */
using Chameleon.Common.Elements;
using Chameleon.Common.UI;
using Chameleon.Core.Bootstrapper.Interfaces;

namespace Chameleon.Core.Bootstrapper.BuilderElements
{
    public class WindowBuilder
    {
        private readonly WindowElement _window = new WindowElement();

        public WindowBuilder SetId(string id)
        {
            _window.Id = id;
            return this;
        }

        public WindowBuilder SetTopBar(string title, Color backgroundColor)
        {
            // Replaces any earlier top bar; a null background is filled in later from the app's
            // top-bar color.
            _window.TopBarElement = new TopBarElement { Title = title, BackgroundColor = backgroundColor };
            return this;
        }

        public WindowBuilder SetHamburgerElements(IContentBuilder hamburgerElements)
        {
            // Build is called now, but a ContentBuilder returns its own container, so later
            // additions to it still reach this window.
            _window.HamburgerElements = hamburgerElements.Build();
            return this;
        }

        public WindowBuilder SetContentElements(IContentBuilder contentElements)
        {
            _window.ContentElements = contentElements.Build();
            return this;
        }

        public WindowElement Build()
        {
            return _window;
        }
    }
}
