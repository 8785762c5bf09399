/*
 * Holds the window shown. Opened without a parameter, as at app start, it loads the home page;
 * opened with an id, it loads that window, or null if none matches.
 */
using Chameleon.Common.Elements;
using Chameleon.Core.Bootstrapper.Interfaces;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Chameleon.Core.ViewModels
{
    public class MainViewModel : MvxViewModel<string>
    {
        public WindowElement Window { get; private set; }

        public override void Prepare()
        {
            Prepare(Mvx.Resolve<IAppBuilder>().ApplicationDetails.HomePageId);
        }

        public override void Prepare(string windowId)
        {
            Window = Mvx.Resolve<IAppBuilder>().FindWindow(windowId);
        }
    }
}
