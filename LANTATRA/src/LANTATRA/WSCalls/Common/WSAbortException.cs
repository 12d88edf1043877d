/*
 * Exception for aborted web service calls that logs an error when constructed and records whether
 * communication failed.
 */
using System;

using LANTATRA.Logger;


namespace LANTATRA.WSCalls.Common
{
    /// <summary>
    /// Exception levée lors des appels aux services web
    /// </summary>
    public class WSAbortException : Exception
    {
        /// <summary>
        /// Chains with a null inner exception, so logging runs once.
        /// </summary>
        public WSAbortException(string msg, bool isCommError = false)
            : this(msg, null, isCommError)
        {
        }

        public WSAbortException(string msg, Exception inner, bool isCommError = false)
            : base(msg, inner)
        {
            // Any created instance is logged, thrown or not.
            LogHelper.Error("ERR", this, "WSAbortException : {0}", Message);
            this.IsCommError = isCommError;
        }

        public bool IsCommError { get; private set; }
    }
}
