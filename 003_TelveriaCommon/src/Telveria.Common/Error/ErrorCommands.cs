using System;
using System.Collections.Generic;
using Telveria.Common.Log;

namespace Telveria.Common.Error
{
    /// <summary>
    /// Base of the classes that keep their errors for the caller to collect with LastError()
    /// </summary>
    public abstract class ErrorCommands
    {
        private readonly List<string> _LastError = new List<string>();

        protected void LastError(Exception e)
        {
            if (e != null)
            {
                LLog.Error(this, e);
                Add(e.Message);

                if (e.InnerException != null)
                {
                    LastError(e.InnerException);
                }
            }
        }

        protected void LastError(ErrorType code, string msg, string extra)
        {
            LLog.Error(this, code + ": " + msg);
            if (extra != null)
            {
                LLog.Error(this, "Details: " + extra);
                msg += ": " + extra;
            }
            Add(msg);
        }

        protected void LastError(string msg)
        {
            LastError(ErrorType.Error, msg, null);
        }

        private void Add(string msg)
        {
            lock (_LastError)
            {
                _LastError.Add(msg);
            }
        }

        /// <summary>
        /// The errors kept since the last call, one a line (null if none, as 002's Program tests); clears them
        /// </summary>
        public string LastErrorString()
        {
            lock (_LastError)
            {
                string text = _LastError.Count == 0 ? null : string.Join("\r\n", _LastError.ToArray());
                _LastError.Clear();
                return text;
            }
        }

        public string LastError()
        {
            return LastErrorString();
        }
    }
}
