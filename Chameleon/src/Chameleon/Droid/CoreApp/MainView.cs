/*
 * An Android activity that asks the element provider for the three parts of its view model's
 * window and stacks them vertically.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Chameleon.Core.ViewModels;
using Chameleon.Droid.CoreApp.Infrastructure;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;

namespace Chameleon.Droid.CoreApp
{
    // A window: its top bar, its hamburger menu, hidden until the top bar is tapped, and its content.
    public class MainView : MvxActivity<MainViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            // base.OnCreate comes first so that the view model, and its Window, are ready before
            // they are read.
            base.OnCreate(bundle);
            var provider = Mvx.Resolve<IElementProvider>();
            var window = ViewModel.Window;

            var topBar = provider.CreateView(window.TopBarElement, this);
            var menu = provider.CreateView(window.HamburgerElements, this);
            menu.Visibility = ViewStates.Gone;
            // Each tap flips the menu between Gone and Visible, and this handler runs alongside
            // any NavUrl handler the provider attached.
            topBar.Click += (sender, args) =>
                menu.Visibility = menu.Visibility == ViewStates.Gone ? ViewStates.Visible : ViewStates.Gone;

            var layout = new LinearLayout(this) { Orientation = Orientation.Vertical };
            layout.AddView(topBar);
            layout.AddView(menu);
            layout.AddView(provider.CreateView(window.ContentElements, this));
            SetContentView(layout);
        }
    }
}
