/*
 * Draws the top bar as one TextView with the title, its text color and its background color, each
 * color applied only when set.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class TopBarElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var topBar = (TopBarElement)element;
            var title = new TextView(context) { Text = topBar.Title };
            SetTextColor(title, topBar.TextColor);
            SetBackgroundColor(title, topBar.BackgroundColor);
            return title;
        }
    }
}
