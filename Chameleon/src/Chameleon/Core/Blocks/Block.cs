/*
 * Pairs an assembly of views with an assembly of view models; both are settable.
 */
using System.Reflection;

namespace Chameleon.Core.Blocks
{
    public class Block
    {
        public Assembly ViewAssembly { get; set; }
        public Assembly ViewModelAssembly { get; set; }
    }
}
