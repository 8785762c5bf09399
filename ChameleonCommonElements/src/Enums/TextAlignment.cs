/*
 * Horizontal text alignment; an unset value defaults to Left.
 */
namespace Chameleon.Common.Elements.Enums
{
  public  enum TextAlignment
    {
        Left,
        Right,
        Center,
        Justify
    }
}
