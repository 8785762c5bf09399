/*
 * Sizes an ImageView from fractions of the screen and loads a res: asset into it.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class ImageElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var image = (ImageElement)element;
            var screen = context.Resources.DisplayMetrics;
            // Example: on a screen 1080 pixels wide, a WidthPercentage of 0.5 gives 540 pixels and
            // 1 gives the full width.
            var imageView = new ImageView(context)
            {
                LayoutParameters = new ViewGroup.LayoutParams((int)(screen.WidthPixels * image.WidthPercentage),
                    image.HeighPercentage > 0 ? (int)(screen.HeightPixels * image.HeighPercentage) : ViewGroup.LayoutParams.WrapContent),
                // With no height of its own, the height follows the image's aspect.
                AdjustViewBounds = image.HeighPercentage <= 0,
            };
            // FitCenter keeps the aspect inside the box; FitXy stretches the image to fill it.
            imageView.SetScaleType(image.AspectFit ? ImageView.ScaleType.FitCenter : ImageView.ScaleType.FitXy);
            imageView.SetImageDrawable(LoadImage(image.ImageUrl, context));
            return imageView;
        }
    }
}
