/*
 * Declares what the strategies and MainView resolve to turn any element into an Android view.
 */
using Android.Content;
using Android.Views;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Droid.CoreApp.Infrastructure
{
    public interface IElementProvider
    {
        View CreateView(IElement element, Context context);
    }
}
