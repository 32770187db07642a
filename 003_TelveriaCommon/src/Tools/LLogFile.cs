using System.IO;
using System.Text;

namespace Telveria.Common.Log
{
    /// <summary>
    /// Logs to a text file. When the file would grow past maxSize it is renamed to file.1 (file.1 to file.2 ...,
    /// keeping count old files) and a new file is started.
    /// </summary>
    public class LLogFile : LLogger
    {
        private readonly string _File;
        private readonly long _MaxSize;
        private readonly int _Count;
        private bool _Closed;

        /// <param name="enableLogging">The levels written</param>
        /// <param name="file">The log file</param>
        /// <param name="append">Add to an existing file (else it is started afresh)</param>
        /// <param name="maxSize">Size in bytes at which the file rolls over</param>
        /// <param name="count">Number of old files kept</param>
        public LLogFile(LLogLevel enableLogging, string file, bool append, long maxSize, int count)
            : base(enableLogging)
        {
            _File = file;
            _MaxSize = maxSize;
            _Count = count;
            if (!append && File.Exists(_File))
            {
                File.Delete(_File);
            }
        }

        public override string ToString()
        {
            return "LLogFile: " + _File;
        }

        public override void Close()
        {
            lock (this)
            {
                _Closed = true;
            }
        }

        public override void Log(LLogItem logMsg)
        {
            StringBuilder sb;
            if (logMsg.IsGap)
            {
                sb = new StringBuilder();
            }
            else if (logMsg.IsSeparator)
            {
                sb = new StringBuilder("--------------------------------------------------");
            }
            else
            {
                sb = new StringBuilder(logMsg.LogString);
                UpdateMessage(ref sb);
            }
            sb.Append("\r\n");
            byte[] data = System.Text.Encoding.UTF8.GetBytes(sb.ToString());

            lock (this)
            {
                if (_Closed)
                {
                    return;
                }
                FileInfo info = new FileInfo(_File);
                if (info.Exists && info.Length > 0 && info.Length + data.Length > _MaxSize)
                {
                    Roll();
                }
                using (FileStream fs = new FileStream(_File, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    fs.Write(data, 0, data.Length);
                }
            }
        }

        private void Roll()
        {
            if (_Count <= 0)
            {
                File.Delete(_File);
                return;
            }
            string last = _File + "." + _Count;
            if (File.Exists(last))
            {
                File.Delete(last);
            }
            for (int i = _Count - 1; i >= 1; i--)
            {
                if (File.Exists(_File + "." + i))
                {
                    File.Move(_File + "." + i, _File + "." + (i + 1));
                }
            }
            File.Move(_File, _File + ".1");
        }
    }
}
