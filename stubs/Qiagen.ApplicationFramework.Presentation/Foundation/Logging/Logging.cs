// Stand-in for the application framework's logging: levels, categories, the logger facade and the file logger.
namespace Qiagen.ApplicationFramework.Foundation.Logging
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using Microsoft.Practices.ServiceLocation;
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// Log levels in rising severity; a message is written when its level is at least the threshold.
    /// </summary>
    public enum QiagenLogLevel
    {
        /// <summary>Finest detail.</summary>
        Trace,

        /// <summary>Debugging detail.</summary>
        Debug,

        /// <summary>Information.</summary>
        Info,

        /// <summary>Warnings.</summary>
        Warning,

        /// <summary>Errors.</summary>
        Error,

        /// <summary>As a threshold: nothing is written. As a message level: above every other level.</summary>
        Off,
    }

    /// <summary>
    /// Log channels.
    /// </summary>
    public enum QiagenLogCategory
    {
        /// <summary>General messages that are included.</summary>
        Include,

        /// <summary>Miscellaneous.</summary>
        Misc,

        /// <summary>Messages of one component only.</summary>
        Exclusive,

        /// <summary>Warnings.</summary>
        Warning,

        /// <summary>Instrument messages (follows the hardware level).</summary>
        Instrument,

        /// <summary>Hardware messages (follows the hardware level).</summary>
        Hardware,

        /// <summary>Errors.</summary>
        Error,

        /// <summary>Diagnostics.</summary>
        Diagnostic,

        /// <summary>System messages.</summary>
        System,

        /// <summary>Exceptions.</summary>
        Exception,
    }

    /// <summary>
    /// The application logger.
    /// </summary>
    public interface IQiagenLoggerFacade
    {
        /// <summary>
        /// Logs a message at a level in a category.
        /// </summary>
        void Log(QiagenLogLevel level, QiagenLogCategory category, QiagenMessageBase message);

        /// <summary>
        /// Logs an exception at Error level in a category.
        /// </summary>
        void Log(QiagenLogCategory category, Exception exception);
    }

    /// <summary>
    /// Names of the logger's configuration.
    /// </summary>
    public static class CustomCategories
    {
        /// <summary>
        /// Name of the App.config section with the attributes MainLogLevel and HardwareLogLevel.
        /// </summary>
        public const string CustomLogSection = "logConfiguration";
    }

    /// <summary>
    /// Writes log lines "time TAB level TAB category TAB text" to a file. The Hardware and Instrument
    /// categories follow the hardware level, all others the main level. Levels applied at run time
    /// take effect at <see cref="UpdateLogSettings"/>.
    /// </summary>
    public class EnterpriseLibraryLoggerAdapter : IQiagenLoggerFacade
    {
        private readonly object sync = new object();
        private QiagenLogLevel mainLevel = QiagenLogLevel.Info;
        private QiagenLogLevel hardwareLevel = QiagenLogLevel.Info;
        private QiagenLogLevel pendingMainLevel = QiagenLogLevel.Info;
        private QiagenLogLevel pendingHardwareLevel = QiagenLogLevel.Info;

        /// <summary>
        /// Creates a logger that writes to "&lt;entry assembly name&gt;.log" in the temp folder.
        /// </summary>
        public EnterpriseLibraryLoggerAdapter()
            : this(Path.Combine(Path.GetTempPath(), (Assembly.GetEntryAssembly() ?? typeof(EnterpriseLibraryLoggerAdapter).Assembly).GetName().Name + ".log"))
        {
        }

        /// <summary>
        /// Creates a logger that writes to the given file.
        /// </summary>
        public EnterpriseLibraryLoggerAdapter(string logFilePath)
        {
            this.LogFilePath = logFilePath;
        }

        /// <summary>Gets the path of the log file.</summary>
        public string LogFilePath { get; private set; }

        /// <summary>
        /// Sets the threshold of all categories except Hardware and Instrument (effective at <see cref="UpdateLogSettings"/>).
        /// </summary>
        public void ApplyMainLogLevel(QiagenLogLevel level)
        {
            this.pendingMainLevel = level;
        }

        /// <summary>
        /// Sets the threshold of the Hardware and Instrument categories (effective at <see cref="UpdateLogSettings"/>).
        /// </summary>
        public void ApplyHardwareLogLevel(QiagenLogLevel level)
        {
            this.pendingHardwareLevel = level;
        }

        /// <summary>
        /// Makes the applied levels effective.
        /// </summary>
        public void UpdateLogSettings()
        {
            lock (this.sync)
            {
                this.mainLevel = this.pendingMainLevel;
                this.hardwareLevel = this.pendingHardwareLevel;
            }
        }

        /// <inheritdoc />
        public void Log(QiagenLogLevel level, QiagenLogCategory category, QiagenMessageBase message)
        {
            this.Write(level, category, message == null ? string.Empty : message.ToString());
        }

        /// <inheritdoc />
        public void Log(QiagenLogCategory category, Exception exception)
        {
            this.Write(QiagenLogLevel.Error, category, exception == null ? string.Empty : exception.ToString());
        }

        private void Write(QiagenLogLevel level, QiagenLogCategory category, string text)
        {
            lock (this.sync)
            {
                bool hardware = category == QiagenLogCategory.Hardware || category == QiagenLogCategory.Instrument;
                QiagenLogLevel threshold = hardware ? this.hardwareLevel : this.mainLevel;
                if (threshold == QiagenLogLevel.Off || level < threshold)
                {
                    return;
                }

                string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}{4}", DateTime.Now, level, category, text, Environment.NewLine);
                try
                {
                    File.AppendAllText(this.LogFilePath, line);
                }
                catch (IOException)
                {
                    // A log file that cannot be written must not stop the application.
                }
            }
        }
    }

    /// <summary>
    /// Access to the application logger from any object.
    /// </summary>
    public static class LoggerExtensions
    {
        /// <summary>
        /// Returns the application's logger from the service locator.
        /// </summary>
        public static IQiagenLoggerFacade GetLogger(this object source)
        {
            return ServiceLocator.Current.GetInstance<IQiagenLoggerFacade>();
        }
    }
}
