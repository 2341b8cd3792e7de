namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Provides several maintenance mode action methods
  /// </summary>
  [Serializable]
  public enum EMaintenanceModeAction
  {
    /// <summary>
    /// No Action required
    /// </summary>
    None,

    /// <summary>
    /// Repair mode action
    /// </summary>
    Repair,

    /// <summary>
    /// Modify mode action
    /// </summary>
    Modify
  }
}
