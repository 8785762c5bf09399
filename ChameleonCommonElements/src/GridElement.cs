/*
 * Container element that also records how many columns its children use.
 */
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    public class GridElement: ContainerElementBase
    {
        public int ColumnCount { get; set; }
    }
}
