namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Indicates the different button function possibilities
  /// </summary>
  [Serializable]
  public enum EButtonFunction
  {
    /// <summary>
    /// Next-button performs its default function
    /// </summary>
    Default,

    /// <summary>
    /// Next-button initiates the start of the installation
    /// </summary>
    Install,

    /// <summary>
    /// Next-button initiates the start of the exit procedure
    /// </summary>
    Exit,

    /// <summary>
    /// Next-button initiates a retry call call back
    /// </summary>
    Retry
  }
}
