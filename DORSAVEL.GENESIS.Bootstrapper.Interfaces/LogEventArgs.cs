namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// The log event arguments implement the interface ILogEventArgs
  /// </summary>
  public class LogEventArgs : EventArgs, ILogEventArgs
  {
    private Exception logException;

    private string logMessage;

    private ELogSeverity logSeverity;

    /// <summary>
    /// Initializes a new instance of the <see cref="LogEventArgs" /> class.<br />
    /// This constructor supposes that no exception occurred
    /// </summary>
    /// <param name="severity">The severity of this log event.</param>
    /// <param name="message">The text message which describes this log event.</param>
    public LogEventArgs(ELogSeverity severity, string message)
    {
      // Severity and message are stored as given; a null or empty message is accepted without a
      // check.
      this.LogSeverity = severity;
      this.Message = message;
      // Explicit null marks a message-only event, so handlers must check LoggedException before
      // using it.
      this.LoggedException = null;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LogEventArgs" /> class.
    /// </summary>
    /// <param name="severity">The severity of this log event.</param>
    /// <param name="message">The text message which describes this log event.</param>
    /// <param name="exception">The exception which leaded to this log event (can be null).</param>
    public LogEventArgs(ELogSeverity severity, string message, Exception exception)
                    : this(severity, message)
    {
      // Runs after the two-argument constructor has set the exception to null, replacing it with
      // the given value, which may itself be null.
      this.LoggedException = exception;
    }

    /// <summary>
    /// Gets or sets the occurred exception for this log event
    /// </summary>
    public Exception LoggedException
    {
      get
      {
        return this.logException;
      }

      set
      {
        this.logException = value;
      }
    }

    /// <summary>
    /// Gets or sets the given text message which describes this log event
    /// </summary>
    public string Message
    {
      get
      {
        return this.logMessage;
      }

      set
      {
        this.logMessage = value;
      }
    }

    /// <summary>
    /// Gets or sets the given severity of this log event
    /// </summary>
    public ELogSeverity LogSeverity
    {
      get
      {
        return this.logSeverity;
      }

      set
      {
        this.logSeverity = value;
      }
    }
  }
}
