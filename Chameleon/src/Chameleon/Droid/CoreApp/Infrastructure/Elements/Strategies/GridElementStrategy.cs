/*
 * Arranges a GridElement's children in a GridLayout with the element's column count. The
 * background is set before the children are added.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Droid.CoreApp.Infrastructure.Elements.Strategies
{
    public class GridElementStrategy : ElementStrategy
    {
        public override View CreateView(IElement element, Context context)
        {
            var grid = (GridElement)element;
            var layout = new GridLayout(context) { ColumnCount = grid.ColumnCount };
            SetBackground(layout, grid, context);
            AddElements(layout, grid, context);
            return layout;
        }
    }
}
