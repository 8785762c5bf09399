/*
 * Plugs MobiliseYourBusinessApp into the Chameleon core setup by overriding CreateApp, so the
 * inherited setup builds that application as its MvvmCross application.
 */
using Android.Content;
using Chameleon.Droid.CoreApp;
using MobiliseYourBusiness.Common;
using MvvmCross.Core.ViewModels;

namespace MobiliseYourBusiness.Droid
{
    public class Setup : CoreAppSetup
    {
        public Setup(Context applicationContext) : base(applicationContext)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new MobiliseYourBusinessApp();
        }
    }
}
