namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Different log severity possibilities
  /// </summary>
  [Serializable]
  public enum ELogSeverity
  {
    /// <summary>
    /// Indicates when trace level is needed on debug builds(including release candidate) otherwise no special str format if needed
    /// </summary>
    Debug,

    /// <summary>
    /// Indicates when no special str format is needed
    /// </summary>
    Info,

    /// <summary>
    /// Indicates when Warning level is needed
    /// </summary>
    Warning,

    /// <summary>
    /// Indicates when Error level is needed
    /// </summary>
    Error,

    /// <summary>
    /// Indicates when fatal level is needed
    /// </summary>
    FatalError
  }
}
