using System;
using System.Diagnostics;
using System.Text;
using BELTELIO.Data.BusinessObjects;
using BELTELIO.Data.Models;

namespace BELTELIO.Service
{
    public class EventLogger
    {
        private const string EventSource = "DASP SQL Backup";
        private readonly StringBuilder _messageQueue = new StringBuilder();

        public int AccountPK { get; protected set; }

        public bool ConsoleMode { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventLogger"/> class.
        /// </summary>
        /// <param name="accountPK">The account pk whose log receives the events.</param>
        /// <param name="consoleMode">if set to <c>true</c> the events are also written to the console.</param>
        public EventLogger(int accountPK, bool consoleMode)
        {
            AccountPK = accountPK;
            ConsoleMode = consoleMode;
        }

        /// <summary>
        /// Writes an event to the event log and to the account's log, whose LogType is the entry type's number.
        /// </summary>
        public void LogEvent(string text, EventLogEntryType entryType)
        {
            if (ConsoleMode)
            {
                // The queued lines of a run were shown as they came.
                Console.WriteLine(text == GetMessageFromQueue() ? entryType.ToString() : String.Format("{0}: {1}", entryType, text));
            }

            try
            {
                EventLog.WriteEntry(EventSource, text, entryType);
            }
            catch (Exception ex)
            {
                if (ConsoleMode)
                {
                    Console.WriteLine("Event Log: {0}", ex.Message);
                }
            }

            using (var logBusinessObject = new LogBusinessObject())
            {
                var log = LogBusinessObject.NewLog();
                log.AccountFK = AccountPK;
                log.LogType = (short)entryType;
                log.Results = text;
                logBusinessObject.SaveLog(log);
            }
        }

        /// <summary>
        /// Queues a line of the current run.
        /// </summary>
        public void LogMessage(string text)
        {
            LogMessage(text, false);
        }

        /// <summary>
        /// Queues a line of the current run; a new run starts with an empty queue.
        /// </summary>
        public void LogMessage(string text, bool newRun)
        {
            if (newRun)
            {
                _messageQueue.Clear();
            }

            _messageQueue.AppendLine(text);

            if (ConsoleMode)
            {
                Console.WriteLine(text);
            }
        }

        /// <summary>
        /// Gets the lines of the current run.
        /// </summary>
        public string GetMessageFromQueue()
        {
            return _messageQueue.ToString();
        }
    }
}
