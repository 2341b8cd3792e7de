namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Indicates the system check result by custom check e.g. successful or failure
  /// </summary>
  [Serializable]
  public enum ESystemCheckStatus
  {
    /// <summary>
    /// Indicates that the system check was not executed yet and the result is unknown
    /// </summary>
    Unknown,

    /// <summary>
    /// Indicates that the system check was successful
    /// </summary>
    Passed,

    /// <summary>
    /// Indicates that the system check was failed
    /// </summary>
    Failed
  }
}
