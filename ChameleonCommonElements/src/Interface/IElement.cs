/*
 * Common contract for every element model: each carries a navigation URL.
 */
namespace Chameleon.Common.Elements.Interface
{
  public  interface IElement
    {
        string NavUrl { get; set; }
    }
    
}
