/*
 * Serves a fixed list of ready-made views to a ViewPager, adding a page when the pager asks for it
 * and removing it when the pager lets it go.
 */
using Android.Content;
using Android.Views;
using System.Collections.Generic;
using Android.Support.V4.View;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    // The pages of a PagerElement, made beforehand by their strategies.
    public class ElementPagerAdapter : PagerAdapter
    {
        private readonly IList<View> _pages;

        public ElementPagerAdapter(IList<View> pages)
        {
            _pages = pages;
        }

        public override int Count => _pages.Count;

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            // Each page view is its own key, so a match is plain reference identity.
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // The same view object comes back each time a position is instantiated again, since
            // the list keeps it.
            container.AddView(_pages[position]);
            return _pages[position];
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }
    }
}
