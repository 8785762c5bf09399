/*
 * Renders a TextElement as a TextView, mapping its size, weight, alignment, color and optional
 * rounded border onto Android settings.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Chameleon.Common.Elements.Enums;
using TextAlignment = Chameleon.Common.Elements.Enums.TextAlignment;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class TextElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var text = (TextElement)element;
            // Sizes map as Small 12, Large 22 and anything else 16. Justify falls to Left gravity
            // here and gets inter-word justification below.
            var textView = new TextView(context)
            {
                Text = text.Text,
                TextSize = text.TextSize == TextSize.Small ? 12 : text.TextSize == TextSize.Large ? 22 : 16,
                Gravity = text.TextAlignment == TextAlignment.Right ? GravityFlags.Right
                    : text.TextAlignment == TextAlignment.Center ? GravityFlags.CenterHorizontal : GravityFlags.Left,
            };
            // A null color keeps the TextView's default text color.
            SetTextColor(textView, text.TextColor);
            if (text.IsBold)
                textView.Typeface = Typeface.DefaultBold;
            if (text.TextAlignment == TextAlignment.Justify)
                textView.JustificationMode = JustificationMode.InterWord;
            if (text.Border != null)
            {
                // The border drawable replaces any background: a stroke of BorderSize in the
                // border color, with corners rounded by BorderCornerRadius.
                var border = new GradientDrawable();
                border.SetStroke(text.Border.BorderSize, ToAndroidColor(text.Border.BorderColor));
                border.SetCornerRadius(text.Border.BorderCornerRadius);
                textView.Background = border;
            }
            return textView;
        }
    }
}
