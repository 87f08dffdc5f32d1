/*
 * Defines the log categories and the LogModel display row, plus the mapping from the stored short
 * code to a LogType.
 */
using System;

namespace BELTELIO.Data.Models
{
    public enum LogType
    {
        Unknown = 0,
        Error = 1,
        Information = 4,
        Success = 8,
        Failure = 16,
    }

    public class LogModel
    {
        public int LogPK { get; set; }
        public int AccountFK { get; set; }
        public string AccountDescription { get; set; }
        public DateTime? AddedOn { get; set; }
        public LogType LogType { get; set; }
        public string Results { get; set; }

        public static LogType GetLogType(short? logType)
        {
            // Null becomes -1, which matches no case. Any unlisted code, such as 2, also falls
            // through to Unknown.
            switch (logType ?? -1)
            {
                case (int)LogType.Error:
                    return LogType.Error;
                case (int)LogType.Information:
                    return LogType.Information;
                case (int)LogType.Success:
                    return LogType.Success;
                case (int)LogType.Failure:
                    return LogType.Failure;
            }

            return LogType.Unknown;
        }
    }
}
