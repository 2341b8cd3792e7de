namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// All supported installation software package types
  /// </summary>
  [Serializable]
  public enum EPackageType
  {
    /// <summary>
    /// Microsoft executable installer
    /// </summary>
    EXE,

    /// <summary>
    /// Microsoft MSI installer
    /// </summary>
    MSI,

    /// <summary>
    /// Microsoft MSP Patch/Hotfix installer
    /// </summary>
    MSP
  }
}
