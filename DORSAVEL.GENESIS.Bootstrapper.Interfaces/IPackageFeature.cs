namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Package feature interface
  /// </summary>
  public interface IPackageFeature : IPackage
  {
    /// <summary>
    /// Gets a list of sub features
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<string> LinkIDs { get; }

    /// <summary>
    /// Gets a list of sub features
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<IPackageFeature> SubFeatures { get; }

    /// <summary>
    /// Gets a set of dependencies
    /// </summary>
    IList<IInstallerPackage> Dependencies { get; }

    /// <summary>
    /// Gets a list of executable commands
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<IExecutableCommand> ExecutableCommands { get; }

    /// <summary>
    /// Performs post install operations
    /// </summary>
    /// <param name="installStateChanged">if set to <c>true</c> [install state changed].</param>
    /// <returns>
    /// true, if successful
    /// </returns>
    bool PostInstall(bool installStateChanged);

    /// <summary>
    /// Performs the pre-uninstall operation
    /// </summary>
    void PreUninstall();

    /// <summary>
    /// Performs the uninstallation of the parent packages on this feature
    /// </summary>
    /// <returns>true if uninstallation is successful, otherwise false</returns>
    /// <param name="page">The page to be shown for showing the progress of the installation or action required acknowledgment in the middle of the installation</param>
    bool UninstallDependencies(IWizardPage page);
  }
}
