namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Provides the functionality of the log event
  /// </summary>
  public interface ILogWriter
  {
    /// <summary>
    /// Occurs when new log message is available.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "ILogEventArgs is exposed to the users and is a interface hence can not be extended by EventArgs class")]
    event LogEventHandler LogEvent;
  }

  /// <summary>
  /// The log handler
  /// </summary>
  /// <param name="sender">reference to sender</param>
  /// <param name="logEventArguments">log event arguments</param>
  public delegate void LogEventHandler(object sender, ILogEventArgs logEventArguments);
}
