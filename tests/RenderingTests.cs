/*
 * Renders one hand-built element tree through the IElementProvider that Program.Start registers.
 * It then walks the resulting Android views to check how a grid, a button, a separator, a pager
 * with an indicator, bordered text and a sized image come out. It also clicks the button and pages
 * the pager, so the behaviour bound to those views is checked as well as their properties.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Text;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Enums;
using TextAlignment = Chameleon.Common.Elements.Enums.TextAlignment;
using Chameleon.Common.Elements.Extras;
using Chameleon.Common.Elements.Interface;
using Chameleon.Droid.CoreApp.Infrastructure;
using MobiliseYourBusiness.Droid;
using MvvmCross.Platform;
using Xunit;

namespace Chameleon.Tests
{
    public class RenderingTests
    {
        [Fact]
        public void ElementsBecomeTheViewsThatShowThem()
        {
            Program.Start();
            // A 0x0000FF colour becomes opaque blue on Android, with alpha 255, as the comparisons
            // below expect.
            var blue = new Common.UI.Color(0x0000FF);
            var content = new ContainerElement
            {
                Elements = new List<IElement>
                {
                    new GridElement
                    {
                        ColumnCount = 2, BackgroundColor = blue,
                        Elements = new List<IElement> { new ButtonElement { Text = "Call", NavUrl = "tel:112" }, new SeparatorElement { Color = blue, Height = 5 } }
                    },
                    new PagerElement
                    {
                        WithIndicator = true, PagerIndicatorPosition = PagerIndicatorPosition.Top,
                        Elements = new List<IElement>
                        {
                            new TextElement { Text = "One", IsBold = true, TextAlignment = TextAlignment.Justify, Border = new BorderFrame { BorderColor = blue, BorderSize = 2, BorderCornerRadius = 4 } },
                            new ImageElement { ImageUrl = "res:send.png", WidthPercentage = 0.5f, AspectFit = true },
                        }
                    },
                }
            };

            var view = (LinearLayout)Mvx.Resolve<IElementProvider>().CreateView(content, Application.Context);

            var grid = (GridLayout)view.GetChildAt(0);
            var button = (Button)grid.GetChildAt(0);
            var separator = grid.GetChildAt(1);
            Assert.Equal((2, new Color(0, 0, 255, 255)), (grid.ColumnCount, ((ColorDrawable)grid.Background).Color));
            // The separator takes its height and colour as given and gets no click handler.
            Assert.Equal((5, new Color(0, 0, 255, 255), false), (separator.LayoutParameters.Height, ((ColorDrawable)separator.Background).Color, separator.HasOnClickListeners));
            Assert.Equal("Call", button.Text);
            button.PerformClick();
            // Clicking the button with a tel: link hands a dial intent for that number to another
            // app.
            Assert.Equal((Intent.ActionDial, "tel:112"), (Context.IntentsForOtherApps.Last().Action, Context.IntentsForOtherApps.Last().Data.ToString()));

            // With the indicator at the top, the pager is wrapped in a LinearLayout whose first
            // child is the indicator text and whose second is the pager.
            var pagerWithIndicator = (LinearLayout)view.GetChildAt(1);
            var indicator = (TextView)pagerWithIndicator.GetChildAt(0);
            var pager = (ViewPager)pagerWithIndicator.GetChildAt(1);
            // The stub pager holds only the page it shows, so child 0 is the current page.
            var text = (TextView)pager.GetChildAt(0);
            var border = (GradientDrawable)text.Background;
            Assert.Equal(("One", Typeface.DefaultBold, JustificationMode.InterWord), (text.Text, text.Typeface, text.JustificationMode));
            Assert.Equal((2, new Color(0, 0, 255, 255), 4f), (border.StrokeWidth, border.StrokeColor, border.CornerRadius));
            Assert.Equal("1 / 2", indicator.Text);

            // Moving to the second page swaps the pager's child for the image, and the indicator
            // now reads 2 of 2.
            pager.CurrentItem = 1;
            var image = (ImageView)pager.GetChildAt(0);
            Assert.Equal("2 / 2", indicator.Text);
            // Half of the stub's fixed 1080-pixel screen width gives 540. The res: prefix is gone
            // from the drawable's name, and AspectFit gives FitCenter with a wrapped height.
            Assert.Equal(("send.png", 540, ViewGroup.LayoutParams.WrapContent, ImageView.ScaleType.FitCenter),
                (image.Drawable.SourceName, image.LayoutParameters.Width, image.LayoutParameters.Height, image.GetScaleType()));
        }
    }
}
