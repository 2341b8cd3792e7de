namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Time when reboot has to occur
  /// </summary>
  [Serializable]
  public enum ERebootTime
  {
    /// <summary>
    /// Immediately after the current package, when more packages after current package
    /// In case of single package, wait until the end of the operation to reboot
    /// </summary>
    ImmediateAfterPackageInstall,

    /// <summary>
    /// At the end of product installation
    /// </summary>
    AtEndOfProductInstall,
  }
}
