using log4net;
using log4net.Config;

namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Init must run before any logging call; until then logWriter is null and every method throws.
    /// </summary>
    public static class Log
    {
        private static ILog logWriter;

        public static void Init()
        {
            // Potřebné proměnné pro logování. Nemohou být uděleny v app.config
            log4net.GlobalContext.Properties["logFile"] = Paths.GetLogFilePath();
            // Both path properties must be set before Configure reads the config, which refers to
            // them.
            log4net.GlobalContext.Properties["debugLogFile"] = Paths.GetDebugLogFilePath();
            // Inicializace logging systému
            XmlConfigurator.Configure();

            // Every method writes through the single "main" logger.
            logWriter = LogManager.GetLogger("main");
        }

        public static void Fatal(object message)
        {
            logWriter.Fatal(message);
        }

        public static void Error(object message)
        {
            logWriter.Error(message);
        }

        public static void Warn(object message)
        {
            logWriter.Warn(message);
        }

        public static void Info(object message)
        {
            logWriter.Info(message);
        }

        public static void Debug(object message)
        {
            logWriter.Debug(message);
        }
    }
}
