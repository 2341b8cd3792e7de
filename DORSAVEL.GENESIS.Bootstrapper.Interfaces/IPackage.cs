namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Package interface
  /// </summary>
  public interface IPackage
  {
    /// <summary>
    /// Gets the package ID
    /// </summary>
    string ID { get; }

    /// <summary>
    /// Gets the package name
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Gets the package name in English
    /// </summary>
    string DisplayNameInEnglish { get; }

    /// <summary>
    /// Gets the package description
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Gets the package description in english
    /// </summary>
    string DescriptionInEnglish { get; }

    /// <summary>
    /// Gets a value indicating whether true: the use cannot deselect this package
    /// </summary>
    bool InstallationImportanceMandatory { get; }

    /// <summary>
    /// Gets a value indicating whether true: the package is visible to the end user
    /// </summary>
    bool Visible { get; }

    /// <summary>
    /// Gets or sets the package state decided by end user
    /// </summary>
    ESelectionState UserSelection { get; set; }

    /// <summary>
    /// Gets the default installation state of the package
    /// </summary>
    ESelectionState DefaultSelection { get; }

    /// <summary>
    /// Gets a value indicating whether true: the package is installed on the current system
    /// </summary>
    bool IsInstalled { get; }

    /// <summary>
    /// Gets a value indicating whether true: the package can be installed on the current system
    /// </summary>
    bool CanBeInstalled { get; }
    /// <summary>
    /// Performs the installation operation
    /// </summary>
    /// <param name="page">The page to be shown for showing the progress of the installation or action required acknowledgment in the middle of the installation</param>
    /// <param name="selectiveInstallType">The selective install type to filter the packages to install</param>
    /// <returns>true, if successful</returns>
    bool Install(IWizardPage page, ESelectiveInstallType selectiveInstallType);

    /// <summary>
    /// Performs the uninstall operation
    /// </summary>
    /// <param name="page">The page to be shown for showing the progress of the installation or action required acknowledgment in the middle of the installation</param>
    /// <returns>true, if successful</returns>
    bool Uninstall(IWizardPage page);

    /// <summary>
    /// Gets the package size
    /// </summary>
    long Size { get; }

    /// <summary>
    /// Gets or sets a value indicating whether true: the package will not be back coupled to another package
    /// For instance a feature of an already insalled package should not force the installation of that very same package
    /// </summary>
    bool AvoidBackCoupling { get; set; }

    /// <summary>
    /// Gets the cache size of the package
    /// </summary>
    long GenesisCacheSize { get; }

    /// <summary>
    /// Gets the cache size of the package
    /// </summary>
    long MsiCacheSize { get; }

    /// <summary>
    /// Performs Repair operation
    /// </summary>
    /// <param name="page">The page to be shown for showing the progress of the installation or action required acknowledgment in the middle of the installation</param>
    /// <param name="selectiveInstallType">The selective install type</param>
    /// <returns>true, if successful</returns>
    bool Repair(IWizardPage page, ESelectiveInstallType selectiveInstallType);
  }
}
