/*
 * Concrete container with no members beyond ContainerElementBase.
 */
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    public class ContainerElement : ContainerElementBase
    {
    }
}
