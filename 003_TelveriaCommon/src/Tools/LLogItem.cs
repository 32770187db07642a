/*
 * Holds one log entry and renders it as a line of text; the two constructors fill either _Message
 * or _Exception, and which of them is null decides whether the entry is a gap, a separator or a
 * normal message.
 */
using System;

namespace Telveria.Common.Log
{
    /// <summary>
    /// One log entry: its level, time, code section and message or exception. A null message is a gap,
    /// an empty one a separator.
    /// </summary>
    public class LLogItem
    {
        private readonly LLogLevel _Level;
        private readonly DateTime _Time;
        private readonly LCodeSection _CodeSection;
        private readonly string _Message;
        private readonly Exception _Exception;

        public LLogItem(LLogLevel level, DateTime time, LCodeSection codeSection, string msg)
        {
            _Level = level;
            _Time = time;
            _CodeSection = codeSection;
            _Message = msg;
        }

        /// <summary>
        /// _Message stays null here, so passing a null exception gives an entry that IsGap reports
        /// as a gap.
        /// </summary>
        public LLogItem(LLogLevel level, DateTime time, LCodeSection codeSection, Exception msg)
        {
            _Level = level;
            _Time = time;
            _CodeSection = codeSection;
            _Exception = msg;
        }

        public override string ToString()
        {
            return "LLogItem: " + LogString;
        }

        public LLogLevel Level
        {
            get { return _Level; }
        }

        public bool IsGap
        {
            get { return _Message == null && _Exception == null; }
        }

        public bool IsSeparator
        {
            // An exception entry is never a separator, since its _Message is null.
            get { return _Message != null && _Message.Length == 0; }
        }

        private string LevelName
        {
            get
            {
                switch (_Level)
                {
                    case LLogLevel.Trace: return "TRACE";
                    case LLogLevel.Debug: return "DEBUG";
                    case LLogLevel.Info: return "INFO";
                    case LLogLevel.Warn: return "WARN";
                    case LLogLevel.Error: return "ERROR";
                    case LLogLevel.Fatal: return "FATAL";
                }
                // Levels not listed fall back to the enum's own name, or its number if it has
                // none.
                return _Level.ToString();
            }
        }

        /// <summary>
        /// The entry as one line of text: time, level, code section, message
        /// </summary>
        public string LogString
        {
            get
            {
                string text = _Message;
                if (_Exception != null)
                {
                    // The exception replaces the message text; its stack trace, null for an
                    // exception never thrown, is added on a new line when present, so the result
                    // can span several lines.
                    text = _Exception.GetType().Name + ": " + _Exception.Message;
                    if (_Exception.StackTrace != null)
                    {
                        text += "\r\n" + _Exception.StackTrace;
                    }
                }
                // Milliseconds are kept; a gap gives this prefix followed by nothing, as a null
                // text concatenates as an empty string.
                return _Time.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + LevelName + " [" + _CodeSection.Text + "] " + text;
            }
        }
    }
}
