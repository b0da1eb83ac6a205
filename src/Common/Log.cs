using System;
using System.Collections;
using System.IO;

namespace Common
{
    /// <summary>
    /// Text logs under the program folder: Log/{LogType}/yyyyMMdd[_name].txt, one line an entry.
    /// </summary>
    public class Log
    {
        public enum LogType { SysAlarm, RunAlarm, Error, Barcode }

        private static readonly Log ins = new Log();
        private static readonly object locker = new object();

        public static string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        public static Log GetIns()
        {
            return ins;
        }

        public void WriteErrorLog(Exception ex, LogType type)
        {
            Write(type, "", ex.ToString());
        }

        /// <summary>
        /// Writes each line of the list, to a file of its own for this name.
        /// </summary>
        public void WriteReadmeLog(ArrayList lines, LogType type, string name)
        {
            foreach (object line in lines) Write(type, "_" + name, Convert.ToString(line));
        }

        private void Write(LogType type, string suffix, string text)
        {
            lock (locker)
            {
                string folder = Path.Combine(LogFolder, type.ToString());
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + suffix + ".txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
            }
        }
    }
}
