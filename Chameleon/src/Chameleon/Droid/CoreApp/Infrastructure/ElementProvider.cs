/*
 * Maps each element's exact runtime type to the strategy that draws it, and makes a view whose tap
 * follows the element's NavUrl.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Chameleon.Common.Elements.Interface;
using Chameleon.Droid.CoreApp.Infrastructure.Elements;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;

namespace Chameleon.Droid.CoreApp.Infrastructure
{
    public class ElementProvider : IElementProvider
    {
        public IDictionary<Type, ElementStrategy> Elements { get; } = new Dictionary<Type, ElementStrategy>();

        public View CreateView(IElement element, Context context)
        {
            // A type with no registered strategy throws KeyNotFoundException; a subclass is not
            // matched to a base type's strategy.
            var view = Elements[element.GetType()].CreateView(element, context);
            if (!string.IsNullOrEmpty(element.NavUrl))
                view.Click += (sender, args) => Mvx.Resolve<IMvxNavigationService>().Navigate(element.NavUrl);
            return view;
        }
    }
}
