namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Provides several supported operation modes in this enumeration
  /// </summary>
  [Serializable]
  public enum EOperationMode
  {
    /// <summary>
    /// The installation operation mode
    /// </summary>
    Install,

    /// <summary>
    /// The un-installation operation mode
    /// </summary>
    Uninstall,

    /// <summary>
    /// The maintenance operation mode
    /// </summary>
    Maintenance
  }
}
