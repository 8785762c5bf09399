/*
 * Direction in which a container lays out its child elements.
 */
namespace Chameleon.Common.Elements.Enums
{
    public enum LayoutOrientation
    {
        Vertical,
        Horizontal

    }
}
