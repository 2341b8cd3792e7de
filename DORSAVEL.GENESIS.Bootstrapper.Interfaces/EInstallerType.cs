namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// The type of installer (bootstrapper GENESIS software)
  /// </summary>
  [Serializable]
  public enum EInstallerType
  {
    /// <summary>
    /// A full installer
    /// </summary>
    Full,

    /// <summary>
    /// A stand alone hotfix installer
    /// </summary>
    Hotfix,

    /// <summary>
    /// A servicepack installer
    /// </summary>
    ServicePack,

    /// <summary>
    /// A hotfix patch for the servicepack
    /// </summary>
    HotfixForServicePack
  }
}
