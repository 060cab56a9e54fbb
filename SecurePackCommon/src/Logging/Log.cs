namespace SecurePackCommon.Logging
{
    using System;
    using System.Xml;
    using log4net;
    using log4net.Config;
    using log4net.Util;
    using SecurePackCommon;
    using System.Diagnostics;
    using DBSqlLibrary;

    /// <summary>
    /// Static logging front over log4net that writes a message and, if asked, raises LogAppeared so
    /// the user interface can show it.
    /// </summary>
    public static class Log
    {
        public delegate void LogEventHandler(LogEventArgs e);
        /// <summary>
        /// Handlers run on the thread that logged the message, so a UI handler has to marshal to
        /// its own thread itself.
        /// </summary>
        public static event LogEventHandler LogAppeared;

        public enum LogType
        {
            Info = 0,
            Warning = 1,
            Error = 2,
            Fatal = 3,
        }

        public class LogEventArgs : EventArgs
        {
            #region Protected members

            protected string message;
            protected LogType logType;

            #endregion

            #region Public constructors

            public LogEventArgs(string message, LogType logType)
            {
                this.message = message;
                this.logType = logType;
            }

            #endregion

            #region Public properties

            public string Message
            {
                get
                {
                    return this.message;
                }
            }

            public LogType LogType
            {
                get
                {
                    return this.logType;
                }
            }

            #endregion
        }

        #region Private static properties

        private static bool m_Initialized = false;
        /// <summary>
        /// These values are computed once, when the class is first used; a failure here makes the
        /// whole Log type unusable.
        /// </summary>
        private static string m_MachineInfo = MachineInfo.GetMachineInfo();
        private static string m_AppVersion = "MeldeVik: " + AssemblyInfo._ApplicationVersionWithReleaseDate + " " + AssemblyInfo._ApplicationVersion;
        private static string m_Context = String.Empty;
        private static string m_LogFile = Paths.DefaultErrorLogFilename;
        private static string m_userGuid = String.Empty;

        #endregion

        #region Private static members

        private static ILog log = LogManager.GetLogger(typeof(Log));

        #endregion

        private static void EventLogAppeared(LogEventArgs e)
        {
            // The null test and the call read the event separately; a handler removed between them
            // on another thread can cause a null call.
            if (LogAppeared != null)
            {
                LogAppeared(e);
            }
        }

        public static void SetUserGuidForLog(string userGuid)
        {
            m_userGuid = userGuid;
        }

        /// <summary>
        /// The logFile property must be set before XmlConfigurator.Configure, because the
        /// configuration reads it while building its file appenders.
        /// </summary>
        public static void InitializeLogger()
        {
            GlobalContext.Properties["logFile"] = m_LogFile;

            XmlConfigurator.Configure();

            // ThreadContext values apply only to the calling thread; messages logged from other
            // threads lack them.
            ThreadContext.Properties["context"] = m_Context;
            ThreadContext.Properties["appVersion"] = m_AppVersion;
            ThreadContext.Properties["machineInfo"] = m_MachineInfo;

            m_Initialized = true;
        }

        /// <summary>
        /// Loads a log4net XML file and puts the current database connection string into the
        /// AdoNetAppender. Resolving external entities is switched off.
        /// </summary>
        private static XmlElement CreateLog4NetConfig(string xmlPath)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(xmlPath);

            var XmlNodeConString = document.SelectSingleNode("/log4net/appender[@name='AdoNetAppender']/connectionString");
            if (XmlNodeConString != null)
            {
                XmlNodeConString.Attributes["value"].Value = DBOperations.GetCurrentConnectionString();
            }

            return document.DocumentElement;

        }

        public static void ShutDownLogger()
        {
            LogManager.Shutdown();
        }

        /// <summary>
        /// Gets a fresh logger after ShutDownLogger and configures again.
        /// </summary>
        public static void StartUpLogger()
        {
            log = LogManager.GetLogger(typeof(Log));
            InitializeLogger();
        }

        /// <summary>
        /// Lets every write configure log4net lazily on first use.
        /// </summary>
        private static void InitializationCheck()
        {
            if (!m_Initialized)
            {
                InitializeLogger();
            }
        }

        /// <summary>
        /// Configures everything again so the new context reaches the thread properties.
        /// </summary>
        public static void SetUserContext(string context)
        {
            m_Context = context;
            InitializeLogger();
        }

        /// <summary>
        /// Configuration is run again so the file appender opens the new path.
        /// </summary>
        public static void SetUserLogFilename(string filename)
        {
            m_LogFile = filename;
            InitializeLogger();
        }

        public static void Info(string msg, bool fireEvent)
        {
            InitializationCheck();
            log.Info(msg);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Info)); }
        }

        public static void Info(string msg, Exception ex, bool fireEvent)
        {
            InitializationCheck();
            log.Info(msg, ex);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Info)); }
        }

        public static void Warning(string msg, bool fireEvent)
        {
            InitializationCheck();
            log.Warn(msg);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Warning)); }
        }

        public static void Warning(string msg, Exception ex, bool fireEvent)
        {
            InitializationCheck();
            log.Warn(msg, ex);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Warning)); }
        }

        public static void Error(Exception ex)
        {
            Error(ex, false);
        }

        /// <summary>
        /// The event gets an empty message, so listeners see only that an error happened.
        /// </summary>
        public static void Error(Exception ex, bool fireEvent)
        {
            InitializationCheck();
            // A null exception throws here, inside the logging call.
            log.Error(String.Format("StackTrace: {0}", ex.StackTrace), ex);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(String.Empty, LogType.Error)); }
        }

        public static void Error(string msg, Exception ex, bool fireEvent)
        {
            InitializationCheck();
            log.Error(String.Format("Message: {0} StackTrace: {1}", msg, ex.StackTrace), ex);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Error)); }
        }

        public static void Error(string msg, bool fireEvent)
        {
            InitializationCheck();
            log.Error(String.Format("Message: {0}", msg));
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Error)); }
        }

        public static void Fatal(string msg, bool fireEvent)
        {
            InitializationCheck();
            log.Fatal(msg);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Fatal)); }
        }

        public static void Fatal(string msg, Exception ex, bool fireEvent)
        {
            InitializationCheck();
            log.Fatal(msg, ex);
            if (fireEvent) { EventLogAppeared(new LogEventArgs(msg, LogType.Fatal)); }
        }
    }
}
