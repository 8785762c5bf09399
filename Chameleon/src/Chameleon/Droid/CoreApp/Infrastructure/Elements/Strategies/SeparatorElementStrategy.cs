/*
 * Draws a separator as a blank full-width view of the element's height in pixels, colored unless
 * its color is null.
 */
using Android.Content;
using Android.Views;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class SeparatorElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var separator = (SeparatorElement)element;
            // A transparent separator, as ContentBuilder adds, only takes up space.
            var view = new View(context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, separator.Height)
            };
            SetBackgroundColor(view, separator.Color);
            return view;
        }
    }
}
