/*
 * Configures the MvvmCross Android startup for the app. It sets the current language, registers
 * element rendering strategies and navigation singletons, and collects view and view-model
 * assemblies from the core and from each entry in App.Blocks. It then builds a presenter that
 * turns call, route, browser and mail hints into Android intents. GetViewAssemblies stores its
 * list in a field that CreateViewPresenter later hands to CustomViewPresenter, so the view
 * assemblies must be gathered before the presenter is created. Each hint handler resolves the
 * current top activity and starts its intent from it.
 */
namespace Chameleon.Droid.CoreApp
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using Android.Content;
    using Android.Net;
    using Chameleon.Core.Blocks;
    using Chameleon.Core.Navigation;
    using Chameleon.Core.PresentationHints;
    using Chameleon.Core.ViewModels;
    using Chameleon.Droid.CoreApp.Infrastructure;
    using Chameleon.Droid.CoreApp.Infrastructure.Elements;
    using Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies;
    using MvvmCross.Core.Navigation;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Droid.Platform;
    using MvvmCross.Droid.Views;
    using MvvmCross.Platform;
    using MvvmCross.Platform.Droid.Platform;
    using MvvmCross.Platform.Platform;
    using Chameleon.Common.Elements;
    using Chameleon.Core;
    using Java.Util;

    public abstract class CoreAppSetup : MvxAndroidSetup
    {
        /// <summary>
        /// Set by GetViewAssemblies and null until that runs; CreateViewPresenter passes it on as
        /// it stands.
        /// </summary>
        private IEnumerable<Assembly> _assemblies;

        public CoreAppSetup(Context applicationContext) : base(applicationContext)
        {
            // Locale.Default.Language is the device's language code, e.g. "en" for English.
            App.SetCurrentLanguage(Locale.Default.Language);
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }

        protected override void InitializeIoC()
        {
            base.InitializeIoC();
            // Maps each element type to the strategy the provider uses for it; indexer
            // initialisers assign by key, so a type listed twice keeps the last value.
            Mvx.RegisterSingleton<IElementProvider>(new ElementProvider()
            {
                Elements =
                {
                    [typeof(ContainerElement)] = new ContainerElementStrategy(),
                    [typeof(TextElement)] = new TextElementStrategy(),
                    [typeof(PagerElement)] = new PagerElementStrategy(),
                    [typeof(GridElement)] = new GridElementStrategy(),
                    [typeof(HamburgerElement)] = new HamburgerElementStrategy(),
                    [typeof(ImageElement)] = new ImageElementStrategy(),
                    [typeof(TextElement)] = new TextElementStrategy(),
                    [typeof(TopBarElement)] = new TopBarElementStrategy(),
                    [typeof(ButtonElement)] = new ButtonElementStrategy(),
                    [typeof(SeparatorElement)] = new SeparatorElementStrategy(),
                }
            });
        }

        protected override IMvxNavigationService InitializeNavigationService(
            IMvxViewModelLocatorCollection collection)
        {
            // The loader is registered as a singleton before the navigation service is built, so
            // both the service and later resolves use this one instance.
            var viewModelLoader = this.CreateViewModelLoader(collection);
            Mvx.RegisterSingleton<IMvxViewModelLoader>(viewModelLoader);

            var navigationService = new AppNavigationService(null, viewModelLoader);
            Mvx.RegisterSingleton<IMvxNavigationService>(navigationService);
            return navigationService;
        }

        protected override IEnumerable<Assembly> GetViewAssemblies()
        {
            var assemblies = base.GetViewAssemblies().ToList();
            // The core view assembly comes after the base list, then each block's view assembly;
            // blocks whose ViewAssembly is null are skipped.
            assemblies.Add(typeof(CoreAppSetup).Assembly);
            foreach (var block in App.Blocks)
            {
                if (block.ViewAssembly != null)
                {
                    assemblies.Add(block.ViewAssembly);
                }
            }

            // Kept for CreateViewPresenter, which passes this same list to CustomViewPresenter.
            _assemblies = assemblies;
            return assemblies;
        }

        protected override IEnumerable<Assembly> GetViewModelAssemblies()
        {
            var assemblies = base.GetViewModelAssemblies().ToList();
            // Same order as GetViewAssemblies: base list, then the assembly holding MainViewModel,
            // then each non-null block view-model assembly.
            assemblies.Add(typeof(MainViewModel).Assembly);
            foreach (var block in App.Blocks)
            {
                if (block.ViewModelAssembly != null)
                {
                    assemblies.Add(block.ViewModelAssembly);
                }
            }
            return assemblies;
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            var viewPresenter = new CustomViewPresenter(_assemblies);
            Mvx.RegisterSingleton<IMvxAndroidViewPresenter>(viewPresenter);
            // Each hint type gets its own handler, and each handler returns true after starting
            // its intent.
            viewPresenter.AddPresentationHintHandler<CallToHint>(HandleCallToHint);
            viewPresenter.AddPresentationHintHandler<NavigateToRouteHint>(HandleNavigationToRouteHint);
            viewPresenter.AddPresentationHintHandler<OpenWebBrowserHint>(HandleOpenWebBrowserHint);
            viewPresenter.AddPresentationHintHandler<MailToHint>(HandleMailToHint);
            return viewPresenter;
        }

        private bool HandleMailToHint(MailToHint arg)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            // ExtraEmail takes a string array of recipients, so the single address is wrapped in a
            // one-element array.
            intent.PutExtra(Intent.ExtraEmail, new[]{ arg.EmailAddress });
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);

            return true;
        }

        private bool HandleOpenWebBrowserHint(OpenWebBrowserHint arg)
        {
            var intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(arg.Url));
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);

            return true;
        }

        private bool HandleCallToHint(CallToHint arg)
        {
            var callIntent = new Intent(Intent.ActionDial);

            // ActionDial with a tel: URI opens the dialer with the number filled in; e.g. 5551234
            // becomes tel:5551234.
            callIntent.SetData(Android.Net.Uri.Parse(string.Format("tel:{0}", arg.PhoneNumber)));
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(callIntent);

            return true;
        }

        private bool HandleNavigationToRouteHint(NavigateToRouteHint arg)
        {
            // Without an address the coordinates are used, and invariant culture keeps a dot
            // separator, so 52.5 and 13.4 give geo:0,0?q=52.5,13.4 under any device locale;
            // otherwise the address is URL-encoded, so Main St 1 gives geo:0,0?q=Main+St+1.
            var data = string.IsNullOrEmpty(arg.Address)
                ? $"geo:0,0?q={arg.Latitude.ToString(CultureInfo.InvariantCulture)},{arg.Longtitude.ToString(CultureInfo.InvariantCulture)}"
                : $"geo:0,0?q={WebUtility.UrlEncode(arg.Address)}";
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(data));
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);

            return true;
        }
    }
}
