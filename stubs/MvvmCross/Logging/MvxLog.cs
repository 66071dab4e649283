// Stand-in for MvvmCross (not served here): the logging contracts the app injects (IMvxLog, IMvxLogProvider)
// and a console-or-nothing logger. Lines go to standard error, from the level named in the environment variable
// TORRARIA_LOG_LEVEL (Trace, Debug, Info, Warn, Error, Fatal) upward; with it unset nothing is written.
using System;

namespace MvvmCross.Logging
{
    /// <summary>
    /// Gates log lines by severity: levels rank from Trace up to Fatal, and each log a provider
    /// hands out keeps that provider's minimum level, either given or parsed case-insensitively
    /// from TORRARIA_LOG_LEVEL, with no level meaning silence. Log writes to standard error, with
    /// the level, the log name, the message formatted with any parameters, and any exception.
    /// </summary>
    public enum MvxLogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public interface IMvxLog
    {
        bool IsLogLevelEnabled(MvxLogLevel logLevel);
        bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);
    }

    public interface IMvxLogProvider
    {
        IMvxLog GetLogFor(Type type);
        IMvxLog GetLogFor<T>();
        IMvxLog GetLogFor(string name);
    }

    public static class MvxLogExtensions
    {
        public static void Trace(this IMvxLog log, string message, params object[] args)
            => log.Log(MvxLogLevel.Trace, () => message, null, args);
    }

    public class MvxConsoleLogProvider : IMvxLogProvider
    {
        private readonly MvxLogLevel? _minimumLevel;

        public MvxConsoleLogProvider() : this(Enum.TryParse<MvxLogLevel>(Environment.GetEnvironmentVariable("TORRARIA_LOG_LEVEL"), true, out var level) ? level : (MvxLogLevel?)null) { }

        /// <summary>With a null level the logs write nothing.</summary>
        public MvxConsoleLogProvider(MvxLogLevel? minimumLevel)
        {
            _minimumLevel = minimumLevel;
        }

        public IMvxLog GetLogFor(Type type) => GetLogFor(type.FullName);
        public IMvxLog GetLogFor<T>() => GetLogFor(typeof(T));
        public IMvxLog GetLogFor(string name) => new ConsoleLog(name, _minimumLevel);

        private sealed class ConsoleLog : IMvxLog
        {
            private readonly string _name;
            private readonly MvxLogLevel? _minimumLevel;

            public ConsoleLog(string name, MvxLogLevel? minimumLevel)
            {
                _name = name;
                _minimumLevel = minimumLevel;
            }

            public bool IsLogLevelEnabled(MvxLogLevel logLevel) => _minimumLevel.HasValue && logLevel >= _minimumLevel.Value;

            public bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
            {
                if (!IsLogLevelEnabled(logLevel)) return false;
                if (messageFunc == null && exception == null) return true;
                var message = messageFunc?.Invoke() ?? string.Empty;
                if (formatParameters != null && formatParameters.Length > 0) message = string.Format(message, formatParameters);
                Console.Error.WriteLine($"[{logLevel}] {_name}: {message}{(exception == null ? string.Empty : Environment.NewLine + exception)}");
                return true;
            }
        }
    }
}
