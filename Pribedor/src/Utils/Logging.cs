/*
 * Static logging entry points whose info, error and debug methods have empty bodies, so calls to
 * them have no effect. Timing entries are the only state: TimeCache appends to a static list
 * shared across the app, and DisplayTimes drains the entries for one module.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pribedor.Utils
{
    public class Logging
    {
		private const string _Prefix = "***PribeDor-";

        public class LogTime
        {
            public Int64 Milliseconds { get; set; }
            public string LogAction { get; set; }
            public string Module { get; set; }
        }

        private static List<LogTime> _LogTimes = new List<LogTime>();

        public static void DebugLine()
        {
        }

        public static void DebugWrite(string info, int lines = 0)
        {
            // DebugLine does nothing, so both loops only repeat an empty call; info is never
            // written.
            for (int a = 0; a < lines; a++)
                DebugLine();

            for (int a = 0; a < lines; a++)
                DebugLine();
        }

        public static void Info(string info, string module = "")
        {
        }

        public static void Error(Exception ex, string module = "")
        {
        }

        public static void Error(String msg, string module = "")
        {
        }

        public static void TimeCache(Int64 ms, string msg, string module = "")
        {
            _LogTimes.Add(new LogTime() { Milliseconds = ms, LogAction = msg, Module = module });
        }

        public static void DisplayTimes(string module = "")
        {
            // ToList snapshots the matching entries before RemoveAll drops them; the default empty
            // module matches only entries logged without a module.
            foreach (LogTime l in _LogTimes.Where(w => w.Module == module).ToList())
            {
            }
            _LogTimes.RemoveAll(r => r.Module == module);
        }
    }
}
