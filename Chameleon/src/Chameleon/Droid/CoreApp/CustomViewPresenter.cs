/*
 * An Android view presenter that passes the view assemblies to its base and adds nothing more.
 */
using System.Collections.Generic;
using System.Reflection;
using MvvmCross.Droid.Views;

namespace Chameleon.Droid.CoreApp
{
    public class CustomViewPresenter : MvxAndroidViewPresenter
    {
        public CustomViewPresenter(IEnumerable<Assembly> viewAssemblies) : base(viewAssemblies)
        {
        }
    }
}
