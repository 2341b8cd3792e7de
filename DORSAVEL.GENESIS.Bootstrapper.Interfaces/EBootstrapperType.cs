namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// A type of the bootstrapper
  /// </summary>
  [Serializable]
  public enum EBootstrapperType
  {
    /// <summary>
    /// A full version
    /// </summary>
    Full,

    /// <summary>
    /// A hotfix version (including beta)
    /// </summary>
    Hotfix,

    /// <summary>
    /// A service pack version (including beta)
    /// </summary>
    ServicePack
  }
}
