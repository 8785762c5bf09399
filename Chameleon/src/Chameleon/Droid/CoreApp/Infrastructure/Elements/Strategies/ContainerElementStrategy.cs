/*
 * Lays a ContainerElement's children in a LinearLayout, horizontal only for Horizontal and
 * vertical for anything else, and wraps it in a ScrollView when the container is scrollable.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.Elements.Enums;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class ContainerElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var container = (ContainerElement)element;
            var layout = new LinearLayout(context)
            {
                Orientation = container.LayoutOrientation == LayoutOrientation.Horizontal ? Orientation.Horizontal : Orientation.Vertical
            };
            // Children are added before any wrapping, so the scroll view holds the whole filled
            // layout.
            AddElements(layout, container, context);

            View view = layout;
            if (container.Scrollable)
            {
                var scrollView = new ScrollView(context);
                scrollView.AddView(layout);
                view = scrollView;
            }
            // The background is applied to the outer view, so with scrolling it sits on the
            // ScrollView.
            SetBackground(view, container, context);
            return view;
        }
    }
}
