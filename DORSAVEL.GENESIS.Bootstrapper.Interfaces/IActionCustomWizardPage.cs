namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Installation folder page
  /// </summary>
  public interface IActionCustomWizardPage : ICustomWizardPage, IWizardPage
  {
    /// <summary>
    /// Performs action required during installation
    /// </summary>
    void DoInstallAction();

    /// <summary>
    /// Performs action required during uninstallation
    /// </summary>
    void DoUninstallAction();
  }
}
