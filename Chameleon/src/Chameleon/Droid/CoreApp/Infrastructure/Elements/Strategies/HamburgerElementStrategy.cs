/*
 * Draws a hamburger menu entry as a horizontal row: an optional asset icon followed by its text in
 * the entry's color.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class HamburgerElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var entry = (HamburgerElement)element;
            var row = new LinearLayout(context) { Orientation = Orientation.Horizontal };
            // With no icon the row holds the text alone; an icon that is not a res: asset gives an
            // empty image view.
            if (!string.IsNullOrEmpty(entry.Icon))
            {
                var icon = new ImageView(context);
                icon.SetImageDrawable(LoadImage(entry.Icon, context));
                row.AddView(icon);
            }
            var text = new TextView(context) { Text = entry.Text };
            SetTextColor(text, entry.TextColor);
            row.AddView(text);
            return row;
        }
    }
}
