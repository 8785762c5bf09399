/*
 * Turns an element's NavUrl into an action. A content URL opens MainViewModel on the window of
 * that id, and route, web, mail and phone URLs become presentation hints passed to
 * ChangePresentation. Prefixes are tried in a fixed order, and the first match decides.
 */
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Chameleon.Core.Bootstrapper.Interfaces;
using Chameleon.Core.PresentationHints;
using Chameleon.Core.ViewModels;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Chameleon.Core.Navigation
{
    public class AppNavigationService : MvxNavigationService
    {
        private const string ContentPrefix = "chameleon://content/";
        private const string RoutePrefix = "chameleon://action/navigateToRoute/";
        private const string AddressPrefix = "address=";
        private const string MailToPrefix = "mailto:";
        private const string TelPrefix = "tel:";

        public AppNavigationService(IMvxNavigationCache navigationCache, IMvxViewModelLoader viewModelLoader)
            : base(navigationCache, viewModelLoader)
        {
        }

        // Follows an element's NavUrl; any other URL, or an id with no window, changes nothing.
        public override Task Navigate(string path)
        {
            if (path.StartsWith(ContentPrefix))
            {
                var id = path.Substring(ContentPrefix.Length);
                // Checking first keeps an unknown id from opening a view model whose Window would
                // be null.
                if (Mvx.Resolve<IAppBuilder>().FindWindow(id) != null)
                    return Navigate<MainViewModel, string>(id);
            }
            else if (path.StartsWith(RoutePrefix))
                ChangePresentation(CreateRouteHint(path.Substring(RoutePrefix.Length)));
            else if (path.StartsWith("http://") || path.StartsWith("https://"))
                ChangePresentation(new OpenWebBrowserHint { Url = path });
            else if (path.StartsWith(MailToPrefix))
                ChangePresentation(new MailToHint { EmailAddress = path.Substring(MailToPrefix.Length) });
            else if (path.StartsWith(TelPrefix))
                ChangePresentation(new CallToHint { PhoneNumber = path.Substring(TelPrefix.Length) });
            return Task.CompletedTask;
        }

        // address=TEXT, or latitude=X&longtitude=Y
        private static NavigateToRouteHint CreateRouteHint(string route)
        {
            if (route.StartsWith(AddressPrefix))
                return new NavigateToRouteHint { Address = route.Substring(AddressPrefix.Length) };

            // Example: "latitude=1.5&longtitude=-0.25" gives 1.5 and -0.25. The invariant culture
            // keeps "." as the decimal point whatever the device locale. A pair without "=", a
            // number that does not parse, or a missing key throws.
            var values = route.Split('&').Select(p => p.Split('='))
                .ToDictionary(p => p[0], p => double.Parse(p[1], CultureInfo.InvariantCulture));
            return new NavigateToRouteHint { Latitude = values["latitude"], Longtitude = values["longtitude"] };
        }
    }
}
