/*
 * Where a pager element draws its page indicator: top or bottom.
 */
namespace Chameleon.Common.Elements.Enums
{
    public enum PagerIndicatorPosition
    {
        Top,
        Bottom

    }
}
