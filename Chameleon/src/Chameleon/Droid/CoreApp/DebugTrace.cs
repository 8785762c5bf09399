/*
 * Implements IMvxTrace so that MvvmCross trace output goes nowhere: none of the three overloads
 * writes anything, whatever the level, tag or message.
 */
namespace Chameleon.Droid.CoreApp
{
    using System;
    using MvvmCross.Platform.Platform;

    public class DebugTrace
        : IMvxTrace
    {
        public DebugTrace()
        {
        }

        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            try
            {
            }
            catch (FormatException)
            {
                Trace(MvxTraceLevel.Error, tag, "Exception during trace of {0} {1}", level, message);
            }
        }
    }
}
