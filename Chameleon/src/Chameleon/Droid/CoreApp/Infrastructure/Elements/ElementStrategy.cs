/*
 * Base for the per-element view factories, with shared helpers for colors, asset images,
 * backgrounds and children. Children are made through the IElementProvider, so nested elements
 * recurse back into the strategies by type.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;
using MvvmCross.Platform;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements
{
    public abstract class ElementStrategy
    {
        private const string ResourcePrefix = "res:";

        public abstract View CreateView(IElement element, Context context);

        protected static Android.Graphics.Color ToAndroidColor(Color color)
        {
            // Android's constructor takes red, green, blue, then alpha, matching Color's fields.
            return new Android.Graphics.Color(color.R, color.G, color.B, color.A);
        }

        protected static void SetBackgroundColor(View view, Color color)
        {
            // A null color leaves the view's current background untouched.
            if (color != null)
                view.SetBackgroundColor(ToAndroidColor(color));
        }

        protected static void SetTextColor(TextView view, Color color)
        {
            if (color != null)
                view.SetTextColor(ToAndroidColor(color));
        }

        // res:NAME is the app's asset NAME.
        protected static Drawable LoadImage(string url, Context context)
        {
            if (!url.StartsWith(ResourcePrefix))
                return null;
            var name = url.Substring(ResourcePrefix.Length);
            // Example: "res:logo.png" opens the asset "logo.png"; any other URL gives null, so no
            // image shows.
            return Drawable.CreateFromStream(context.Assets.Open(name), name);
        }

        protected static void SetBackground(View view, ContainerElementBase element, Context context)
        {
            SetBackgroundColor(view, element.BackgroundColor);
            // The image is set after the color and replaces it, and an image that is not a res:
            // asset leaves the view with no background.
            if (!string.IsNullOrEmpty(element.BackgroundImage))
                view.Background = LoadImage(element.BackgroundImage, context);
        }

        protected static void AddElements(ViewGroup group, ContainerElementBase element, Context context)
        {
            var provider = Mvx.Resolve<IElementProvider>();
            foreach (var child in element.Elements)
                group.AddView(provider.CreateView(child, context));
        }
    }
}
