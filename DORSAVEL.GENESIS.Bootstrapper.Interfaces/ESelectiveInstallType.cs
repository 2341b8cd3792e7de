namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Selective install type to decide which package is to be installed based on installation origin
  /// </summary>
  [Serializable]
  public enum ESelectiveInstallType
  {
    /// <summary>
    /// Installs DORSAVEL, DORSAVELCommon and DORSAVELRoot packages
    /// </summary>
    AllPackages,

    /// <summary>
    /// Installs DORSAVEL and DORSAVELCommon packages
    /// </summary>
    ExceptThirdPartyAndRootPackages,

    /// <summary>
    /// Installs ThirdParty and DORSAVELCommon packages
    /// </summary>
    ThirdPartyPackagesOnly,

    /// <summary>
    /// Installs It's own DORSAVELRoot package
    /// </summary>
    RootPackageOnly
  }
}
