/*
 * Starts the host's example app before each test and drives it as a user would, by tapping shown
 * texts and images through Program. It then checks the windows shown and the intents handed to
 * other apps. The tests share static state (Mvx, Program and Context.IntentsForOtherApps), and the
 * assembly attribute runs the tests one at a time.
 */
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Chameleon.Droid.CoreApp;
using MobiliseYourBusiness.Droid;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;
using Xunit;
using Color = Android.Graphics.Color;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Chameleon.Tests
{
    // The jobs, through Setup and MobiliseYourBusinessApp as the host's example joins them.
    public class StartTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Program.Start runs again before every
        /// test.
        /// </summary>
        public StartTests()
        {
            Program.Start();
        }

        /// <summary>
        /// Gives the text of every shown TextView, buttons included since Button derives from
        /// TextView, in the order that Program.Shown gives them.
        /// </summary>
        private static string[] ShownTexts => Program.Shown().Select(s => s.View).OfType<TextView>().Select(t => t.Text).ToArray();

        private static Intent LastIntent => Context.IntentsForOtherApps.Last();

        [Fact]
        public void StartShowsTheHomeWindow()
        {
            Assert.Equal("home", ((MainView)Program.TopActivity).ViewModel.Window.Id);
            // The second shown view is the top bar, which carries the home window's title.
            var topBar = (TextView)Program.Shown().ElementAt(1).View;
            Assert.Equal("Mobilise Your Business", topBar.Text);
            Assert.Equal(new Color(255, 255, 255, 255), topBar.CurrentTextColor);
            Assert.Equal(new Color(205, 23, 25, 255), ((ColorDrawable)topBar.Background).Color);
            Assert.Equal(new[] { "Mobilise Your Business", "Mobilise Your Business\nApril 19, 2018\nCopenhagen", "Introduction" }, ShownTexts.Take(3));
            Assert.StartsWith("During the event", ShownTexts.Last());
        }

        [Fact]
        public void TopBarShowsTheMenuWhoseEntryShowsItsWindow()
        {
            Assert.DoesNotContain("TOPICS", ShownTexts);

            // Tapping the top bar's title opens the menu.
            Program.Tap("Mobilise Your Business");
            Assert.Contains("TOPICS", ShownTexts);

            Program.Tap("TOPICS");
            Assert.Equal("topics", ((MainView)Program.TopActivity).ViewModel.Window.Id);
            Assert.Equal(new[] { "TOPICS", "Xamarin Theory" }, ShownTexts.Take(2));
        }

        [Fact]
        public void LinksGiveTheIntentsThatOtherAppsTake()
        {
            Program.Tap("Mobilise Your Business");
            Program.Tap("REGISTRATION");
            Program.Tap("register.png");
            Assert.Equal((Intent.ActionView, "http://registration.example/?utm_source=Mobileapplication&utm_medium=button&utm_campaign=MobiliseYourBusiness"),
                (LastIntent.Action, LastIntent.Data.ToString()));

            Program.Tap("send.png");
            Assert.Equal((Intent.ActionSend, "text/plain"), (LastIntent.Action, LastIntent.Type));
            Assert.Equal(new[] { "contact@organizer.example" }, LastIntent.Extras[Intent.ExtraEmail]);

            // Tapping the registration window's title opens the menu again, so that LOCATION can
            // be reached.
            Program.Tap("REGISTRATION");
            Program.Tap("LOCATION");
            Program.Tap("navigate.png");
            Assert.Equal((Intent.ActionView, "geo:0,0?q=Kanalvej+7%2C+2800+Kongens+Lyngby%2C+Denmark"), (LastIntent.Action, LastIntent.Data.ToString()));

            // A tel: URL sent straight to navigation, without a tap, also gives a dial intent.
            Mvx.Resolve<IMvxNavigationService>().Navigate("tel:+4545678900");
            Assert.Equal((Intent.ActionDial, "tel:+4545678900"), (LastIntent.Action, LastIntent.Data.ToString()));
        }
    }
}
