/*
 * Anything that yields the container a window takes as its hamburger menu or its content.
 */
using Chameleon.Common.Elements;

namespace Chameleon.Core.Bootstrapper.Interfaces
{
    public interface IContentBuilder
    {
        ContainerElement Build();
    }
}
