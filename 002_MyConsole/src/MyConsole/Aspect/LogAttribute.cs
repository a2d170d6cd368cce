/*
 * Logs a fixed message at each boundary of a method it decorates (entry, exception, exit and
 * success), and each one is written through Log.WriteLog to the day's log file.
 */
using MyConsole.Utility;
using PostSharp.Aspects;
using System;

namespace MyConsole.MyAspect
{
    /// <summary>
    /// PostSharp serializes aspect instances when it builds, so this attribute is required.
    /// </summary>
    [Serializable]
    public class LogAttribute : OnMethodBoundaryAspect
    {
        public override void OnEntry(MethodExecutionArgs args)
        {
            Log.WriteLog("OnEntry。。。。");
        }

        public override void OnException(MethodExecutionArgs args)
        {
            Log.WriteLog("OnException。。。。");
        }

        /// <summary>
        /// PostSharp runs this after OnSuccess or OnException, so every call logs it.
        /// </summary>
        public override void OnExit(MethodExecutionArgs args)
        {
            Log.WriteLog("OnExit。。。。");
        }

        public override void OnSuccess(MethodExecutionArgs args)
        {
            Log.WriteLog("OnSuccess。。。。");
        }
    }
}
