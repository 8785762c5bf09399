/*
 * Collects the app's windows and default colors through chained setters, then serves windows by id
 * to MainViewModel and AppNavigationService, which resolve it as the IAppBuilder singleton it
 * registers when constructed. Colors are copied into a window only when AddWindow runs, and only
 * where the window left them null, so a color setter must be called before the windows it should
 * affect. The first window added becomes the home page, and FindWindow chooses among windows
 * sharing an id by the language set on App.
 */
using System.Collections.Generic;
using System.Linq;
using Chameleon.Common.Elements;
using Chameleon.Common.UI;
using Chameleon.Core.Bootstrapper.BuilderElements;
using Chameleon.Core.Bootstrapper.Interfaces;
using MvvmCross.Platform;

namespace Chameleon.Core.Bootstrapper
{
    public class AppBuilder : IAppBuilder
    {
        /// <summary>
        /// Windows are kept in the order added, and FindWindow returns the first match, so for a
        /// duplicate id and language the earlier window wins.
        /// </summary>
        private readonly List<WindowElement> _windows = new List<WindowElement>();
        private List<string> _availableLanguages = new List<string>();
        private bool _onLine;
        private string _appId;
        private Color _textColor;
        private Color _backgroundColor;
        private Color _topBarColor;
        private Color _topBarTextColor;
        private Color _hamburgerMenuColor;
        private Color _hamburgerMenuTextColor;

        public AppBuilder()
        {
            // This registration is what the Mvx.Resolve<IAppBuilder>() calls in MainViewModel and
            // AppNavigationService return.
            Mvx.RegisterSingleton<IAppBuilder>(this);
        }

        public ApplicationDetails ApplicationDetails { get; } = new ApplicationDetails();

        public AppBuilder SetOnLine(bool onLine)
        {
            _onLine = onLine;
            return this;
        }

        public AppBuilder SetAppId(string appId)
        {
            _appId = appId;
            return this;
        }

        public AppBuilder SetAvailableLanguages(List<string> languages)
        {
            _availableLanguages = languages;
            return this;
        }

        public AppBuilder SetTextColor(Color color)
        {
            _textColor = color;
            return this;
        }

        public AppBuilder SetBackgroundColor(Color color)
        {
            _backgroundColor = color;
            return this;
        }

        public AppBuilder SetTopBarColor(Color color)
        {
            _topBarColor = color;
            return this;
        }

        public AppBuilder SetTopBarTextColor(Color color)
        {
            _topBarTextColor = color;
            return this;
        }

        public AppBuilder SetHamburgerMenuColor(Color color)
        {
            _hamburgerMenuColor = color;
            return this;
        }

        public AppBuilder SetHamburgerMenuTextColor(Color color)
        {
            _hamburgerMenuTextColor = color;
            return this;
        }

        public IAppBuilder AddWindow(WindowBuilder windowBuilder)
        {
            // Build returns the WindowBuilder's own object, so setter calls made on that builder
            // later still change this window.
            var window = windowBuilder.Build();
            if (window.TopBarElement != null)
            {
                // An explicit top-bar color wins; only a null one takes the app default.
                window.TopBarElement.BackgroundColor = window.TopBarElement.BackgroundColor ?? _topBarColor;
                window.TopBarElement.TextColor = window.TopBarElement.TextColor ?? _topBarTextColor;
            }
            FillInColors(window.HamburgerElements as ContainerElementBase, _hamburgerMenuColor, _hamburgerMenuTextColor);
            FillInColors(window.ContentElements as ContainerElementBase, _backgroundColor, _textColor);

            // The first window added, whatever its id, becomes the page that
            // MainViewModel.Prepare() opens at start.
            if (_windows.Count == 0)
                ApplicationDetails.HomePageId = window.Id;
            _windows.Add(window);
            return this;
        }

        // The window of this id in the current language: the device's where it is available, else the first available.
        public WindowElement FindWindow(string id)
        {
            // Example: with available languages ["en", "fr"] and a current language of "de", this
            // gives "en". With no available languages it gives null, and then only windows without
            // a language match.
            var language = _availableLanguages.Contains(App.CurrentLanguage) ? App.CurrentLanguage : _availableLanguages.FirstOrDefault();
            return _windows.FirstOrDefault(w => w.Id == id && (w.Language == null || w.Language == language));
        }

        private static void FillInColors(ContainerElementBase container, Color backgroundColor, Color textColor)
        {
            if (container == null)
                return;

            // Only the outer container takes the default background. Nested containers receive
            // null below and keep their own background, while the text color reaches every depth.
            container.BackgroundColor = container.BackgroundColor ?? backgroundColor;
            foreach (var element in container.Elements)
            {
                var text = element as TextElement;
                var entry = element as HamburgerElement;
                // A child that is neither text, hamburger entry nor container becomes null through
                // the cast, and the recursive call returns at once.
                if (text != null)
                    text.TextColor = text.TextColor ?? textColor;
                else if (entry != null)
                    entry.TextColor = entry.TextColor ?? textColor;
                else
                    FillInColors(element as ContainerElementBase, null, textColor);
            }
        }
    }
}
