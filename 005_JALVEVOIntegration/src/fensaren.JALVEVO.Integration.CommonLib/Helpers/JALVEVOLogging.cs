using System;
using log4net;

namespace fensaren.JALVEVO.Integration.CommonLib.Helpers
{
    /// <summary>
    /// This class writes the messages of the JALVEVO components through log4net.
    /// </summary>
    public class JALVEVOLogging
    {
        /// <summary>
        /// Level of a logged message.
        /// </summary>
        public enum MessageType
        {
            Debug,
            Info,
            Warn,
            Error,
            Fatal
        }

        /// <summary>
        /// Created once when the type is first used. It writes through the log4net logger named
        /// after this class.
        /// </summary>
        private static readonly JALVEVOLogging m_defaultInstance = new JALVEVOLogging(LogManager.GetLogger(typeof(JALVEVOLogging)));

        private readonly ILog m_log;

        /// <summary>
        /// Initializes a new instance of the <see cref="JALVEVOLogging"/> class writing to the given logger.
        /// </summary>
        /// <param name="log">log4net logger to write to.</param>
        public JALVEVOLogging(ILog log)
        {
            // A null logger is accepted here and only throws a NullReferenceException at the first
            // log call.
            m_log = log;
        }

        /// <summary>
        /// Gets the logger shared by the application.
        /// </summary>
        public static JALVEVOLogging DefaultInstance
        {
            get { return m_defaultInstance; }
        }

        /// <summary>
        /// Logs an information message.
        /// </summary>
        /// <param name="message">message to log.</param>
        public void Log(string message)
        {
            Log(MessageType.Info, message);
        }

        /// <summary>
        /// Logs a message with the given level.
        /// </summary>
        /// <param name="messageType">level of the message.</param>
        /// <param name="message">message to log.</param>
        public void Log(MessageType messageType, string message)
        {
            // Info has no case of its own. Info, and any value cast from an int outside the enum,
            // fall to default and are logged at Info level.
            switch (messageType)
            {
                case MessageType.Debug:
                    m_log.Debug(message);
                    break;
                case MessageType.Warn:
                    m_log.Warn(message);
                    break;
                case MessageType.Error:
                    m_log.Error(message);
                    break;
                case MessageType.Fatal:
                    m_log.Fatal(message);
                    break;
                default:
                    m_log.Info(message);
                    break;
            }
        }

        /// <summary>
        /// Logs an error message with its exception.
        /// </summary>
        /// <param name="message">message to log.</param>
        /// <param name="exception">exception to log with the message.</param>
        public void LogException(string message, Exception exception)
        {
            // Always logged at Error level, whatever the exception.
            m_log.Error(message, exception);
        }
    }
}
