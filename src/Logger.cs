/*
 * Collects timestamped log lines in session-held storage, filtering by level and recording which
 * levels have produced output. Three static session properties are shared by every Logger
 * instance: the message list, per-level received flags and per-level enabled flags. The last-entry
 * time belongs to each instance. Flush empties the list, clears the received flags and re-enables
 * every level except Debug. The named logging methods all funnel into WriteEntry, which checks the
 * enabled flag, marks the level received and appends one record per input line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class Logger
    {
        /// <summary>
        /// Holds records in append order; a single log call may add several records.
        /// </summary>
        private static readonly SessionProperty<List<string>> Messages = new SessionProperty<List<string>>(ResourceStrings.GetString(981),
            StateCodes.GetConstant(396) != 0,
            StateCodes.GetConstant(400) != 0, null, null);

        /// <returns>
        /// Log messages in a sequence from oldest to latest.
        /// </returns>
        public IEnumerable<string> ReadMessages()
        {
            return Messages.Value;
        }
        private static readonly SessionProperty<Dictionary<int,bool>> LogLevelReceived =
            new SessionProperty<Dictionary<int, bool>>(ResourceStrings.GetString(1054),
                StateCodes.GetConstant(404) != 0,
                StateCodes.GetConstant(408) != 0, null, null);

        private static readonly SessionProperty<Dictionary<int, bool>> LogLevelEnabled =
            new SessionProperty<Dictionary<int, bool>>(ResourceStrings.GetString(1127),
                StateCodes.GetConstant(412) != 0,
                StateCodes.GetConstant(416) != 0, null, null);
        /// <summary>
        /// True once any level has been written since RegisterSinks or Flush last cleared the
        /// received flags.
        /// </summary>
        public bool HasPendingMessages
        {
            get
            {
                return LogLevelReceived.Value.Values.Any(hasLogLevel=>hasLogLevel);
            }
        }
        /// <summary>
        /// Unlike the static dictionaries this is per instance, so elapsed times run from this
        /// instance's previous entry or from its construction.
        /// </summary>
        private DateTime LastLogTimestamp = DateTime.UtcNow;
        public void Flush()
        {
            Messages.Value.Clear();
            this.RegisterSinks();
            this.NotifySinks();
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a level with no entry, so
        /// NotifySinks or SetLevelEnabled must have set it first; WriteEntry does the same lookup.
        /// </summary>
        public bool IsLevelEnabled(LogLevel logLevel)
        {
            return LogLevelEnabled.Value[(int)logLevel];
        }
        public void RegisterSinks()
        {
            LogLevel[] logLevels = EnumItemsProvider.GetValues<LogLevel>();
            Action<LogLevel> resetBucket = 
                logLevel =>
                {
                    LogLevelReceived.Value[(int)logLevel] = false;
                };
            SequenceHelpers.ForEach(logLevels, resetBucket);
        }

        public void NotifySinks()
        {
            LogLevel[] logLevels = EnumItemsProvider.GetValues<LogLevel>();
            Action<LogLevel> resetBucket =
                logLevel =>
                {
                    // Enables Info through Fatal and disables Debug, so Trace, Debug and Write
                    // calls are dropped until SetLevelEnabled turns Debug back on.
                    LogLevelEnabled.Value[(int)logLevel] = logLevel != LogLevel.Debug;
                };
            SequenceHelpers.ForEach(logLevels, resetBucket);
        }

        public void SetLevelEnabled(LogLevel logLevel, bool isEnabled)
        {
            LogLevelEnabled.Value[(int)logLevel] = isEnabled;
        }

        public void WriteEntry(LogLevel logLevel, string fmtMessage)
        {
            if(!LogLevelEnabled.Value[(int)logLevel])
            {
                return;
            }
            // Set before the message is split, so an empty message counts as received but adds no
            // record, and a null message throws from StringReader after this flag and
            // LastLogTimestamp are already updated.
            LogLevelReceived.Value[(int)logLevel] = true;
            var timestamp = DateTime.UtcNow;
            var elapsed = timestamp.Subtract(LastLogTimestamp);
            object[] msgParams = new object[4];
            msgParams[0] = timestamp;
            msgParams[1] = string.Format(ResourceStrings.GetString(962), elapsed.TotalMilliseconds);
            msgParams[2] = logLevel.ToString().ToUpper();
            msgParams[3] = Environment.NewLine;
            // Example: 250 ms after the previous entry, a Warn header holds the G-formatted time,
            // 250 through the resource format, then [WARN] and a line break.
            string logHeader = string.Format("{0:G} {1} [{2}]{3}",msgParams);

            LastLogTimestamp = timestamp;

            using(var msgReader = new System.IO.StringReader(fmtMessage))
            {
                string line;
                while((line = msgReader.ReadLine()) != null)
                {
                    // Each line gets its own copy of the header, so a three-line message becomes
                    // three records.
                    string record = $"{logHeader}{line}";
                    Messages.Value.Add(record);
                }
            }
        }
        public void LogDebug(string fmtMessage)
        {
            WriteEntry(logLevel:LogLevel.Debug,fmtMessage:fmtMessage);
        }
        public void eced8a34f238fe4b3e352ff0cd2e4607390(string fmtMessage) => LogDebug(fmtMessage);

        /// <summary>
        /// ToString logs the exception type, message and stack trace; a null exception throws.
        /// </summary>
        public void LogInfo(Exception ex)
        {
            LogInfo(ex.ToString());
        }
        public void LogInfo(string fmtMessage)
        {
            WriteEntry(logLevel:LogLevel.Info,fmtMessage:fmtMessage);
        }

        public void LogWarn(Exception ex)
        {
            LogWarn(ex.ToString());
        }
        public void LogWarn(string fmtMessage)
        {
            WriteEntry(logLevel:LogLevel.Warn, fmtMessage:fmtMessage);
        }

        public void LogError(Exception ex)
        {
            LogError(ex.ToString());
        }
        public void LogError(string fmtMessage)
        {
            WriteEntry(logLevel: LogLevel.Error, fmtMessage: fmtMessage);
        }

        public void LogFatal(string fmtMessage)
        {
            WriteEntry(logLevel: LogLevel.Fatal, fmtMessage: fmtMessage);
        }

        public void Trace(string fmtMessage) => LogDebug(fmtMessage);

        public void Debug(string fmtMessage) => LogDebug(fmtMessage);

        public void Write(string fmtMessage) => LogDebug(fmtMessage);

        public void Info(string fmtMessage) => LogInfo(fmtMessage);

        public void Error(Exception ex) => LogError(ex);

        public enum LogLevel
        {
            Debug,
            Info,
            Warn,
            Error,
            Fatal
        }
    }
}
