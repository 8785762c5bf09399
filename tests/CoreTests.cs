/*
 * Checks the sample app's window definitions, how a window is chosen by the device language, and
 * how navigation handles URLs that leave the app or match nothing. The first test builds the app
 * through MobiliseYourBusinessApp and reads it back from the Mvx container. The second builds
 * windows by hand with AppBuilder and switches the language through App. The third starts the
 * Android host through Program and watches Context.IntentsForOtherApps and Program.TopActivity.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Chameleon.Common.Elements;
using Chameleon.Common.UI;
using Chameleon.Core;
using Chameleon.Core.Bootstrapper;
using Chameleon.Core.Bootstrapper.BuilderElements;
using Chameleon.Core.Bootstrapper.Interfaces;
using MobiliseYourBusiness.Common;
using MobiliseYourBusiness.Droid;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;
using Xunit;

namespace Chameleon.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SampleAppDefinesItsSixWindows()
        {
            new MobiliseYourBusinessApp().Initialize();
            var app = Mvx.Resolve<IAppBuilder>();
            // Each value sums up one window: its top bar title, a colon, then one token per
            // content element. A token is a dash for a separator, the first word of a text, or an
            // image's URL with a star when the image has a NavUrl.
            var contents = new Dictionary<string, string>
            {
                ["home"] = "Mobilise Your Business: res:okonferencji.jpg - Mobilise Introduction During -",
                ["topics"] = "TOPICS: res:tematy.jpg Xamarin Developing If Xamarin How During Mobile Microsoft Mobile, -",
                ["program"] = "PROGRAM: res:program.jpg - 08:30 Registration 09:00 Event 09:30 How - 10:30 Coffee 11:00 How Case 12:00 Lunch"
                    + " 13:00 Microsoft 13:30 Coffee 13:45 Microsoft 15:15 Coffee 15:30 Closing 16:00-17:00 Networking",
                ["reg"] = "REGISTRATION: res:rejestracja.jpg - We - res:register.png* - If - res:send.png*",
                ["location"] = "LOCATION: res:lokalizacja.jpg Microsoft - res:navigate.png*",
                ["partners"] = "PARTNERS: ORGANIZER - res:logo_alvirio.png* - PARTNERS res:logo_microsoft.png - res:logo_xamarin.png -",
            };

            Assert.Equal("home", app.ApplicationDetails.HomePageId);
            var menu = app.FindWindow("home").HamburgerElements;
            // The menu lists the six windows in this order; only its HamburgerElement children are
            // compared.
            Assert.Equal(new[] { "HOME PAGE", "TOPICS", "PROGRAM", "REGISTRATION", "LOCATION", "PARTNERS" },
                ((ContainerElement)menu).Elements.OfType<HamburgerElement>().Select(e => e.Text));
            foreach (var content in contents)
            {
                var window = app.FindWindow(content.Key);
                var elements = ((ContainerElement)window.ContentElements).Elements.Select(e =>
                    e is SeparatorElement ? "-" : e is TextElement ? ((TextElement)e).Text.Split(' ')[0] : ((ImageElement)e).ImageUrl + (e.NavUrl != null ? "*" : ""));
                Assert.Equal(content.Value, window.TopBarElement.Title + ": " + string.Join(" ", elements));
                // Every window holds the very same menu object.
                Assert.Same(menu, window.HamburgerElements);
                Assert.Equal((0xCD1719, 0xFFFFFF), (Rgb(window.TopBarElement.BackgroundColor), Rgb(window.TopBarElement.TextColor)));
            }
        }

        /// <summary>
        /// Packs the red, green and blue bytes into one number and drops alpha: 205, 23, 25 gives
        /// 0xCD0000 | 0x1700 | 0x19 = 0xCD1719.
        /// </summary>
        private static int Rgb(Color color)
        {
            return color.R << 16 | color.G << 8 | color.B;
        }

        [Fact]
        public void WindowIsFoundInTheDeviceLanguageWhereListedElseTheFirstListed()
        {
            var app = new AppBuilder().SetAvailableLanguages(new List<string> { "en", "pl" });
            var english = new WindowBuilder().SetId("home");
            var polish = new WindowBuilder().SetId("home");
            var anyLanguage = new WindowBuilder().SetId("about");
            // Setting Language on the result of Build only sticks because Build keeps returning
            // the same window, which the Assert.Same checks below also rely on.
            english.Build().Language = "en";
            polish.Build().Language = "pl";
            app.AddWindow(english).AddWindow(polish).AddWindow(anyLanguage);

            App.SetCurrentLanguage("pl");
            // Polish is listed, so the Polish home is found; the about window, which was given no
            // language, is still found.
            Assert.Same(polish.Build(), app.FindWindow("home"));
            Assert.Same(anyLanguage.Build(), app.FindWindow("about"));

            // German is not listed, so the first listed language, English, is used.
            App.SetCurrentLanguage("de");
            Assert.Same(english.Build(), app.FindWindow("home"));
        }

        [Fact]
        public void RouteByLatitudeAndLongitudeIsShownAndUnknownUrlOrWindowIdChangesNothing()
        {
            Program.Start();
            var navigation = Mvx.Resolve<IMvxNavigationService>();
            var top = Program.TopActivity;

            // The parameter is spelt longtitude here. The two numbers come out as the query of a
            // geo URI whose centre is 0,0.
            navigation.Navigate("chameleon://action/navigateToRoute/latitude=55.7848&longtitude=12.5187");
            // The count is taken after the route intent, so the checks below can show that the
            // unknown URLs add none.
            var intents = Context.IntentsForOtherApps.Count;
            Assert.Equal("geo:0,0?q=55.7848,12.5187", Context.IntentsForOtherApps.Last().Data.ToString());

            navigation.Navigate("chameleon://content/nowhere");
            navigation.Navigate("ftp://files.example/");
            Assert.Same(top, Program.TopActivity);
            Assert.Equal(intents, Context.IntentsForOtherApps.Count);
        }
    }
}
