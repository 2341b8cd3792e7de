namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Indicates what is the installation origin after taking into account the bootstrapper config, installation path and component type
  /// </summary>
  [Serializable]
  public enum EInstallationOriginType
  {
    /// <summary>
    /// Indicates that installation origin is DORSAVEL, when local, singleton or GME3Root with GME3TOOL bit set to true
    /// </summary>
    DORSAVEL,

    /// <summary>
    /// Indicates that installation origin is 3rd party, when third party components with common package bit set to false
    /// </summary>
    ThirdParty,

    /// <summary>
    /// Indicates that installation origin is DORSAVEL Common, when third party components with common package bit set to true
    /// </summary>
    DORSAVELCommon,

    /// <summary>
    /// Indicates that installation origin is DORSAVEL Root, when GME3Root with GME3TOOL bit set to false
    /// </summary>
    DORSAVELRoot
  }
}
