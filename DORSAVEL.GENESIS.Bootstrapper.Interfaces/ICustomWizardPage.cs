namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Custom wizard page for the installer
  /// </summary>
  public interface ICustomWizardPage : IWizardPage
  {
    /// <summary>
    /// Gets or sets the package where this wizard page is associated to
    /// </summary>
    IInstallerPackage Package { get; set; }

    /// <summary>
    /// Gets or sets the package feature if this wizard is associated to a package feature
    /// </summary>
    IPackageFeature Feature { get; set; }

    /// <summary>
    /// Sets the locale manager
    /// </summary>
    /// <param name="manager">locale manager</param>
    void SetLocaleManager(ILocaleManager manager);
  }
}
