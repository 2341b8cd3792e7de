namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Defines a custom installation action execution mode
  /// </summary>
  [Serializable]
  public enum ExecutionMode
  {
    /// <summary>
    /// specified to be executed during installation
    /// </summary>
    Install,

    /// <summary>
    /// specified to be executed during uninstallation
    /// </summary>
    Uninstall
  }
}
