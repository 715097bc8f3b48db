using System;
using System.Diagnostics;

namespace hpCasl
{
    /// <summary>
    /// Writes the log lines of the custom controls through System.Diagnostics.Trace, one line a
    /// call: the level, the class, the method and the message.
    /// </summary>
    public class CaslLogger
    {
        #region Public Methods

        /// <summary>
        /// Logs the entry into a method.
        /// </summary>
        public void TraceInMessage(String className, String methodName, String message)
        {
            Write("TraceIn", className, methodName, message);
        }

        /// <summary>
        /// Logs the exit from a method.
        /// </summary>
        public void TraceOutMessage(String className, String methodName, String message)
        {
            Write("TraceOut", className, methodName, message);
        }

        /// <summary>
        /// Logs a step of a method.
        /// </summary>
        public void InformationMessage(String className, String methodName, String message)
        {
            Write("Information", className, methodName, message);
        }

        /// <summary>
        /// Logs an error caught in a method.
        /// </summary>
        public void ErrorMessage(String className, String methodName, String message)
        {
            Write("Error", className, methodName, message);
        }

        #endregion

        #region Private Methods

        private void Write(String level, String className, String methodName, String message)
        {
            Trace.WriteLine("[" + level + "] " + className + "." + methodName + ": " + message);
        }

        #endregion
    }
}
