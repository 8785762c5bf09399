/*
 * Declares two attribute types, both named PreserveAttribute, one in each namespace; neither holds
 * logic, and both only mark code. The RefitInternalGenerated one can go on most kinds of members
 * and carries AllMembers and Conditional flags, while the other has no fields and no usage
 * restriction.
 */
namespace RefitInternalGenerated
{
    using System;

    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Struct |
        AttributeTargets.Enum | AttributeTargets.Constructor |
        AttributeTargets.Method | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Interface | AttributeTargets.Delegate)]
    sealed class PreserveAttribute : Attribute
    {
        public PreserveAttribute()
        {}

        public bool AllMembers;
        public bool Conditional;
    }

}

namespace Chameleon.Droid.CoreApp
{
    using System;
    public class PreserveAttribute : Attribute
    {
        public PreserveAttribute()
        {
        }
    }
}
