namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;


  /// <summary>
  /// The log event arguments interface
  /// </summary>
  public interface ILogEventArgs
  {
    /// <summary>
    /// Gets or sets the occurred exception for this log event
    /// </summary>
    Exception LoggedException { get; set; }

    /// <summary>
    /// Gets or sets the given text message which describes this log event
    /// </summary>
    string Message { get; set; }

    /// <summary>
    /// Gets or sets the given severity of this log event
    /// </summary>
    ELogSeverity LogSeverity { get; set; }
  }
}
