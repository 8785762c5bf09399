/*
 * Text size choices; an unset enum value defaults to Small.
 */
namespace Chameleon.Common.Elements.Enums
{
    public enum TextSize
    {
        Small,
        Normal,
        Large

    }
}
