/*
 * Shows a PagerElement's children as swipeable pages, all created up front, optionally with a
 * "page / count" text above or below the pager.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;
using System.Linq;
using Android.Support.V4.View;
using Chameleon.Common.Elements.Enums;
using MvvmCross.Platform;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class PagerElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var pagerElement = (PagerElement)element;
            var provider = Mvx.Resolve<IElementProvider>();
            // Each page goes through the provider, so a page can be any registered element,
            // including a container.
            var pages = pagerElement.Elements.Select(e => provider.CreateView(e, context)).ToList();
            var pager = new ViewPager(context) { Adapter = new ElementPagerAdapter(pages) };
            // The background goes on the pager itself, not on the wrapping layout built below.
            SetBackground(pager, pagerElement, context);
            if (!pagerElement.WithIndicator)
                return pager;

            var indicator = new TextView(context) { Text = IndicatorText(0, pages.Count) };
            pager.PageSelected += (sender, args) => indicator.Text = IndicatorText(args.Position, pages.Count);
            var layout = new LinearLayout(context) { Orientation = Orientation.Vertical };
            // Only Top and Bottom attach the indicator; any other position leaves it out of the
            // layout.
            if (pagerElement.PagerIndicatorPosition == PagerIndicatorPosition.Top)
                layout.AddView(indicator);
            layout.AddView(pager);
            if (pagerElement.PagerIndicatorPosition == PagerIndicatorPosition.Bottom)
                layout.AddView(indicator);
            return layout;
        }

        private static string IndicatorText(int position, int count)
        {
            // The position is zero-based, so the second of three pages reads "2 / 3".
            return (position + 1) + " / " + count;
        }
    }
}
