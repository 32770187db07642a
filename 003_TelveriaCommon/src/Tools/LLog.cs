/*
 * Collects log entries from anywhere in the program and sends them to a static list of registered
 * LLogger sinks, while also keeping a bounded in-memory history. Every public Trace, Debug, Info,
 * Warn, Error and Fatal call builds an LLogItem tagged with an LCodeSection and passes it to the
 * private Log. Log stores the item in the history and raises OnLog if the memory mask allows, then
 * hands it to each logger whose own mask accepts the level. A logger added later receives a replay
 * of the stored history. LLogger subclasses can enrich their text with assembly versions, a stack
 * trace and past entries through UpdateMessage. LCodeSection turns the source object into a
 * section name, preferring a LogAttribute on its type over the type name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Telveria.Common.Log
{
    // This is to mark the final control area for the layer
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class LogAttribute : Attribute
    {
        /// <summary>
        /// Section name that LCodeSection.GetCodeSection returns instead of the type name when an
        /// object of the marked class is logged.
        /// </summary>
        public string CodeSection;

        public LogAttribute(string codeSection)
        {
            this.CodeSection = codeSection;
        }

        public override string ToString()
        {
            return "LogAttrib: CodeSection=" + this.CodeSection;
        }
    }

    /// <summary>
    /// The LLog manages the logging mechanisms
    /// </summary>
    public static class LLog
    {
        /// <summary>
        /// Signature of OnLog handlers; they receive the same LLogItem instance that goes into the
        /// memory history and to the loggers.
        /// </summary>
        public delegate void OnLogCmd(LLogItem logMsg);
       
        // Global Units

        private static readonly List<LLogger> _LLoggerList = new List<LLogger>();

        /// <summary>
        /// Raised from the private Log while the history lock is held, and only for levels that
        /// pass the MemoryLogging mask; an entry that is not kept in memory never reaches these
        /// handlers, even if a logger prints it.
        /// </summary>
        public static event OnLogCmd OnLog;

        /// <summary>
        /// Mask deciding which levels are kept in the in-memory history; a level is stored only if
        /// every one of its bits is also set here.
        /// </summary>
        private static LLogLevel _MemoryLogging = LLogLevel.DebugPlus;
        /// <summary>
        /// History buffer, oldest first: new entries are appended and the front is trimmed. The
        /// list also serves as the lock for every history access.
        /// </summary>
        private static readonly List<LLogItem> _LLogItemMessages = new List<LLogItem>();
        /// <summary>
        /// Maximum history length; Log trims down to it after each insert.
        /// </summary>
        private static int _MemoryLogSize = 100;

        /// <summary>
        /// For some platform, the etnry dll is not always the exceuting assembly, but it is the best effort to try to determine it
        /// </summary>
        private static volatile List<System.Reflection.Assembly> _AsmList = null;

        /// <summary>
        /// For some platform.  We can't assume the assembly list, so we manually store it in the _AsmNames section
        /// </summary>
        private static readonly List<System.Reflection.AssemblyName> _AsmNames = new List<System.Reflection.AssemblyName>();

        /// <summary>
        /// The general startup for the LLog Process.
        /// </summary>
        /// <param name="memoryLogSize">How many past logs are saved in the system</param>
        public static void Setup(int memoryLogSize)
        {
            // Values under 5 are raised to 5, so Setup(2) keeps five entries; the MemoryLogSize
            // setter applies no such floor.
            _MemoryLogSize = memoryLogSize;
            if (_MemoryLogSize < 5)
            {
                _MemoryLogSize = 5;
            }
        }

        /// <summary>
        /// Closes off all communications to the given loggers
        /// </summary>
        public static void Close()
        {
            // lets do the logger first
            int pos;
            // Each logger is closed and then dropped; the history and the OnLog handlers are kept,
            // so a logger added afterwards still gets the replay.
            lock (_LLoggerList)
            {
                for (pos = 0; pos < _LLoggerList.Count; pos++)
                {
                    _LLoggerList[pos].Close();
                }
                _LLoggerList.Clear();
            }
        }

        /// <summary>
        /// Registers a sink and replays the current history to it, filtered by the sink's own
        /// IsEnabled, so it sees earlier entries in their original order.
        /// </summary>
        public static void AddLog(LLogger logMethod)
        {
            int pos;

            // add it first so it can capture logs being added 
            // during the time of this specific log is being processed

            lock (_LLoggerList)
            {
                _LLoggerList.Add(logMethod);
            }

            lock (_LLogItemMessages)
            {
                // start the log belated
                for (pos = 0; pos < _LLogItemMessages.Count; pos++)
                {
                    if (logMethod.IsEnabled(_LLogItemMessages[pos].Level))
                    {
                        logMethod.Log(_LLogItemMessages[pos]);
                    }
                }
            }
        }

        /// <summary>
        /// Only unregisters; unlike Close it does not call the logger's Close.
        /// </summary>
        public static void RemoveLog(LLogger logMethod)
        {
            lock (_LLoggerList)
            {
                _LLoggerList.Remove(logMethod);
            }
        }

        public static int MemoryLogSize
        {
            get { return _MemoryLogSize; }
            set
            {
                _MemoryLogSize = value;
            }
        }

        public static LLogLevel MemoryLogging
        {
            get { return _MemoryLogging; }
            set
            {
                _MemoryLogging = value;
            }
        }

        public static LLogItem[] PastLogMessages
        {
            get
            {
                LLogItem[] items;
                lock (_LLogItemMessages)
                {
                    // The copy is taken under the history lock, oldest first, so callers can
                    // iterate it without racing the trimming in Log.
                    items = _LLogItemMessages.ToArray();
                }
                return items;
            }
        }

        public static void ClearMemoryMessages()
        {
            lock (_LLogItemMessages)
            {
                // Empties the history only; registered loggers and OnLog handlers are untouched.
                _LLogItemMessages.Clear();
            }
        }

        #region "Diag for adding additional information"
        /// <summary>
        /// Initializes the code setup. Note that what asssembly is embodied can be very specific and/or dependint on the 
        /// platform
        /// </summary>
        private static void SetupAssemble()
        {
            // Double-checked initialization: the outer null test skips the lock once the list
            // exists, and _AsmList is volatile and assigned only after _AsmNames is filled, so a
            // reader that sees it non-null also sees the names.
            if (_AsmList == null)
            {
                lock (_AsmNames)
                {
                    if (_AsmList == null)
                    {
                        List<System.Reflection.Assembly> asmList = new List<System.Reflection.Assembly>();
                        // Get all the assemblies
                        Hashtable asmHash = new Hashtable();

                        // The executing, entry and calling assemblies are gathered, with the
                        // hashtable filtering repeats; the entry assembly can be null, for example
                        // when the process was started from unmanaged code, hence its check.
                        System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                        asmList.Add(asm);
                        asmHash.Add(asm, asm);

                        asm = System.Reflection.Assembly.GetEntryAssembly();
                        if (asm != null)
                        {
                            if (asmHash.Contains(asm) == false)
                            {
                                asmList.Add(asm);
                                asmHash.Add(asm, asm);
                            }
                        }

                        asm = System.Reflection.Assembly.GetCallingAssembly();
                        if (asmHash.Contains(asm) == false)
                        {
                            asmList.Add(asm);
                            asmHash.Add(asm, asm);
                        }

                        // Only the directly referenced names of the gathered assemblies go into
                        // _AsmNames; referenced assemblies are not loaded or walked further.
                        int asmListCount = asmList.Count;
                        int pos;
                        for (pos=0; pos < asmListCount; pos++)
                        {
                            System.Reflection.AssemblyName[] asmList2 = asmList[pos].GetReferencedAssemblies();
                            int asmList2Count = asmList2.Length;
                            for (int refPos = 0; refPos < asmList2Count; refPos++)
                            {
                                if (asmHash.Contains(asmList2[refPos]) == false)
                                {
                                    _AsmNames.Add(asmList2[refPos]);
                                    asmHash.Add(asmList2[refPos], asmList2[refPos]);
                                }
                            }
                        }

                        // need to do the assignment this way to avoid race condition between initialization
                        _AsmList = asmList;
                    }
                }
            }
        }

        public static string GetMachineName()
        {
            return Environment.MachineName;
        }

        public static int AssembleCount
        {
            get
            {
                // Triggers the one-time scan before _AsmNames is read.
                SetupAssemble();
                return _AsmNames.Count + 1;  // 1 is for Machine Info
            }
        }

        /// <summary>
        /// Indices below the count of _AsmList name a gathered assembly; higher ones map into
        /// _AsmNames at pos minus that count. SetupAssemble must have run first, for example
        /// through AssembleCount or GetAssemble, because _AsmList is dereferenced directly.
        /// </summary>
        public static string AssembleName(int pos)
        {
            if (pos < _AsmList.Count)
            {
                return _AsmList[pos].GetName().Name;
            }
            else
            {
                return _AsmNames[pos - _AsmList.Count].Name;
            }
        }

        /// <summary>
        /// Uses the same index mapping and the same precondition as AssembleName.
        /// </summary>
        public static string AssembleVersion(int pos)
        {
            if (pos < _AsmList.Count)
            {
                return _AsmList[pos].GetName().Version.ToString();

            }
            else
            {
                return _AsmNames[pos -_AsmList.Count].Version.ToString();
            }
        }

        /// <summary>
        /// Builds a text block: a machine name line, a blank line, a header, then one tab-separated
        /// row per index from 0 to AssembleCount - 1 with the name right-aligned in a 30-character
        /// field, and a closing CRLF.
        /// </summary>
        public static string GetAssemble()
        {
            SetupAssemble();
            StringBuilder sb = new StringBuilder();
            int count;

            sb.Append("Machine Name: ");
            sb.Append(LLog.GetMachineName());
            sb.Append("\r\n");

            count = AssembleCount;
            if (count > 0)
            {
                sb.Append("\r\n");
                sb.Append("Assemble Information:\r\n");
                for (int pos = 0; pos < count; pos++)
                {
                    sb.Append("\t");
                    sb.Append(String.Format("{0,30}",AssembleName(pos)));
                    sb.Append("\t");
                    sb.Append(AssembleVersion(pos));
                    sb.Append("\r\n");
                }
            }
            sb.Append("\r\n");

            return sb.ToString();
        }
        #endregion

        #region "General Log"
        /// <summary>
        /// Central dispatch for every public logging call; a null item is ignored.
        /// </summary>
        private static void Log(LLogLevel level, LLogItem newLog)
        {
            if (newLog != null)
            {
                int pos;

                // Save it in memory
                if ((_MemoryLogging & level) == level)
                {
                    // Appending, notifying OnLog and trimming all happen under one lock, so
                    // handlers run before the trim while PastLogMessages never sees the extra
                    // entry.
                    lock (_LLogItemMessages)
                    {
                        _LLogItemMessages.Add(newLog);

                        if (OnLog != null)
                        {
                            OnLog(newLog);
                        }

                        // remove any excess logs
                        while (_LLogItemMessages.Count > _MemoryLogSize)
                        {
                            // Drops entries from the front, oldest first: with MemoryLogSize 100
                            // and a 101st entry appended, index 0 goes; if the size was lowered at
                            // runtime, several are removed at once.
                            _LLogItemMessages.RemoveAt(0);
                        }
                    }
                }

                // Loggers are filtered independently of the memory mask, so an entry can reach
                // sinks without being kept in history, and the other way round.
                lock (_LLoggerList)
                {
                    for (pos = 0; pos < _LLoggerList.Count; pos++)
                    {
                        if ((_LLoggerList[pos] != null) && (_LLoggerList[pos].IsEnabled(level)))
                        {
                            _LLoggerList[pos].Log(newLog);
                        }
                    }
                }
            }
        }
        #endregion

        #region "Log Diag"
        /// <summary>
        /// An LCodeSection passed as objClass is reused as is; any other object, including null or
        /// a string, is wrapped so its name is resolved later through Text. The timestamp is local
        /// time from DateTime.Now.
        /// </summary>
        public static void Log(LLogLevel level, object objClass, string msg)
        {
            LLogItem newLog = null;

            if (objClass is LCodeSection)
            {
                newLog = new LLogItem(level, DateTime.Now, (LCodeSection)objClass, msg);
            }
            else
            {
                newLog = new LLogItem(level, DateTime.Now, new LCodeSection(objClass), msg);
            }
            Log(level, newLog);
        }

        /// <summary>
        /// Same as the string overload, but the item stores the exception object itself.
        /// </summary>
        public static void Log(LLogLevel level, object objClass, Exception msg)
        {
            LLogItem newLog = null;

            if (objClass is LCodeSection)
            {
                newLog = new LLogItem(level, DateTime.Now, (LCodeSection)objClass, msg);
            }
            else
            {
                newLog = new LLogItem(level, DateTime.Now, new LCodeSection(objClass), msg);
            }
            Log(level, newLog);
        }
        #endregion

        #region "Log Simple"
        /// <summary>
        /// Logged at Error level so any logger with Error enabled receives the marker.
        /// </summary>
        public static void AddGap()
        {
            // The (string) cast selects the string overload rather than the Exception one; the
            // only difference from AddSeparator is a null versus an empty message.
            Log(LLogLevel.Error, null, (string)null);
        }

        public static void AddSeparator()
        {
            Log(LLogLevel.Error, null, "");
        }

        #region String Version
        /// <summary>
        /// Each shorthand forwards to Log with a fixed level; the object only supplies the code
        /// section.
        /// </summary>
        public static void Trace(object objClass, string msg)
        {
            Log(LLogLevel.Trace, objClass, msg);
        }

        public static void Debug(object objClass, string msg)
        {
            Log(LLogLevel.Debug, objClass, msg);
        }

        public static void Info(object objClass, string msg)
        {
            Log(LLogLevel.Info, objClass, msg);
        }

        public static void Warn(object objClass, string msg)
        {
            Log(LLogLevel.Warn, objClass, msg);
        }

        public static void Error(object objClass, string msg)
        {
            Log(LLogLevel.Error, objClass, msg);
        }

        public static void Fatal(object objClass, string msg)
        {
            Log(LLogLevel.Fatal, objClass, msg);
        }
        #endregion

        #region Exception Version
        /// <summary>
        /// The exception shorthands mirror the string ones and keep the exception object in the
        /// item.
        /// </summary>
        public static void Trace(object objClass, Exception msg)
        {
            Log(LLogLevel.Trace, objClass, msg);
        }

        public static void Debug(object objClass, Exception msg)
        {
            Log(LLogLevel.Debug, objClass, msg);
        }

        public static void Info(object objClass, Exception msg)
        {
            Log(LLogLevel.Info, objClass, msg);
        }

        public static void Warn(object objClass, Exception msg)
        {
            Log(LLogLevel.Warn, objClass, msg);
        }

        public static void Error(object objClass, Exception msg)
        {
            Log(LLogLevel.Error, objClass, msg);
        }

        public static void Fatal(object objClass, Exception msg)
        {
            Log(LLogLevel.Fatal, objClass, msg);
        }
        #endregion

        #endregion

        #region "LLog specific info"
        /// <summary>
        /// True if at least one registered logger accepts the level; with no loggers it is false
        /// even when MemoryLogging would store the entry, so code guarding on it also skips
        /// memory-only logging.
        /// </summary>
        public static bool IsEnabled(LLogLevel enableLogging)
        {
            int pos;
            lock (_LLoggerList)
            {
                for (pos = 0; pos < _LLoggerList.Count; pos++)
                {
                    if (_LLoggerList[pos].IsEnabled(enableLogging))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool IsTraceEnabled
        {
            get
            {
                return IsEnabled(LLogLevel.Trace);
            }
        }

        public static bool IsDebugEnabled
        {
            get
            {
                return IsEnabled(LLogLevel.Debug);
            }
        }

        public static bool IsInfoEnabled
        {
            get
            {
                return IsEnabled(LLogLevel.Info);
            }
        }

        public static bool IsWarnEnabled
        {
            get
            {
                return IsEnabled(LLogLevel.Warn);
            }
        }

        public static bool IsErrorEnabled
        {
            get
            {
                return IsEnabled(LLogLevel.Error);
            }
        }

        public static bool IsFatalEnabled
        {
            get
            {
                return IsEnabled(LLogLevel.Fatal);
            }
        }
        #endregion
    }

    /// <summary>
    /// Base class for a log sink: it holds its level mask and formatting switches, while subclasses
    /// implement Log and Close and may call UpdateMessage to enrich their text.
    /// </summary>
    public abstract class LLogger
    {
        // Local Data
        readonly LLogLevel _EnableLogging = LLogLevel.InfoPlus;
        private bool _IncludeSeparator = false;
        private bool _IncludeStackTrace = false;
        private bool _IncludePassLogs = false;
        private bool _IncludeAssemble = false;
        
        /// <summary>
        /// This is the only constructor, so the InfoPlus initializer is always replaced by the
        /// given mask.
        /// </summary>
        protected LLogger(LLogLevel enableLogging)
        {
            _EnableLogging = enableLogging;
        }

        // Properties
        public bool IncludeSeparator
        {
            get { return _IncludeSeparator; }
            set { _IncludeSeparator = value; }
        }

        public bool IncludeStackTrace
        {
            get { return _IncludeStackTrace; }
            set { _IncludeStackTrace = value; }
        }

        public bool IncludeAssemble
        {
            get { return _IncludeAssemble; }
            set { _IncludeAssemble = value; }
        }


        /// <summary>
        /// When set, UpdateMessage appends the history from LLog.PastLogMessages, newest first.
        /// </summary>
        public bool IncludePassLogs
        {
            get { return _IncludePassLogs; }
            set { _IncludePassLogs = value; }
        }

        // We expect the method call to lock it
        private string getPastLog()
        {
            
            // Walks the snapshot from newest to oldest, indenting each entry with two tabs and
            // skipping gap and separator items.
            StringBuilder sb= new StringBuilder();
            LLogItem[] items = LLog.PastLogMessages;
            for (int pos = items.Length - 1; pos >= 0; pos--)
            {
                if ((items[pos].IsGap == false) && (items[pos].IsSeparator == false))
                {
                    sb.Append("\t\t");
                    sb.Append(items[pos].LogString);
                    sb.Append("\r\n");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Order matters: assembly info is inserted before the caller's text, then the stack trace
        /// and the past entries are appended after it, in that order.
        /// </summary>
        protected void UpdateMessage(ref StringBuilder sb)
        {
            if (IncludeAssemble)
            {
                sb.Insert(0, LLog.GetAssemble());
            }

            if (IncludeStackTrace)
            {
                sb.Append("\r\n\r\n"); 
                sb.Append("\tStackTrace:\r\n");
                // Frames up to and including the last line that mentions Common.Log.LLog are cut,
                // and the CR/LF run after that line is skipped, so the trace starts at the code
                // that called the logger. If no such line exists, the whole trace is kept.
                string stackTrace = Environment.StackTrace;
                int skipPos = stackTrace.LastIndexOf("Common.Log.LLog");
                if (skipPos >= 0)
                {
                    skipPos = stackTrace.IndexOf("\n", skipPos);

                    while ((stackTrace[skipPos] =='\r') || (stackTrace[skipPos] == '\n'))
                    skipPos++;
                }
                else
                {
                    skipPos = 0;
                }
                // Frame prefixes of three spaces plus "at " are re-indented with two tabs to match
                // the section layout.
                sb.Append(stackTrace.Substring(skipPos).Replace("   at ", "\t\tat "));
            }
            if (IncludePassLogs)
            {
                sb.Append("\r\n\r\n"); 
                sb.Append("\tPast Log Entries:\r\n");
                sb.Append(getPastLog());
            }
        }

        /// <summary>
        /// Every bit of the asked level must be in the mask, so asking for a combined level
        /// succeeds only if all of its parts are enabled.
        /// </summary>
        public bool IsEnabled(LLogLevel enableLogging)
        {
            if ((enableLogging & _EnableLogging) == enableLogging)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called by LLog.Close; LLog.RemoveLog does not call it.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Called from LLog.Log for enabled levels while the logger-list lock is held, and from
        /// LLog.AddLog for replayed history while the history lock is held.
        /// </summary>
        public abstract void Log(LLogItem logMsg);
    }

    /// <summary>
    /// Used to identify when and how we logged an entry
    /// </summary>
    public class LCodeSection
    {
        /// <summary>
        /// Raw source object, which may be a string, null or any other instance; it is resolved to
        /// a name only when Text is read.
        /// </summary>
        private object _CodeSection;

        public LCodeSection(object codeSection)
        {
            _CodeSection = codeSection;
        }

        public override string ToString()
        {
            return "LCodeSection: " + Text;
        }

        /// <summary>
        /// Type-to-LogAttribute table, filled on first use by XML.ReflectionHelper.LocateAttribute
        /// and then shared by all instances.
        /// </summary>
        private static Hashtable _LogAttribHash;

        /// <summary>
        /// Resolution order: null gives null, a string is returned unchanged, a type found in the
        /// table gives its attribute's CodeSection, and anything else gives the runtime type's
        /// short Name. The lookup uses the exact runtime type.
        /// </summary>
        private static string GetCodeSection(object objClass)
        {
            if (objClass == null)
            {
                return null;
            }

            if (objClass is string)
            {
                return (string)objClass;
            }

            if (_LogAttribHash == null)
            {
                XML.ReflectionHelper.LocateAttribute<LogAttribute>(ref _LogAttribHash);
            }

            System.Type type = objClass.GetType();

            LogAttribute attrib = (LogAttribute)_LogAttribHash[type];
            if (attrib != null)
            {
                return attrib.CodeSection;
            }

            return type.Name;
        }

        public object CodeSectionObject
        {
            get { return _CodeSection; }
        }

        /// <summary>
        /// Reading resolves the name on every access; setting stores the string as the source
        /// object, so later reads return it unchanged.
        /// </summary>
        public virtual string Text
        {
            get
            {
                return GetCodeSection(_CodeSection);
            }
            set { _CodeSection = value; }
        }
    }
}
