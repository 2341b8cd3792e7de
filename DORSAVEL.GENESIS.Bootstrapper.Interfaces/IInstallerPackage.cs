namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.Diagnostics.CodeAnalysis;
  using Utilities.Common;

  /// <summary>
  /// An Installer package interface
  /// </summary>
  public interface IInstallerPackage : IPackage
  {
    /// <summary>
    /// Gets the combination ID of ID and Subfolder
    /// </summary>
    string CombinationID { get; }

    /// <summary>
    /// Gets the processor architecture
    /// </summary>
    EProcessorArchitecture ProcessorArchitecture { get; }

    /// <summary>
    /// Gets the name of the subfolder of the packages path in which the corresponding software installer is located
    /// </summary>
    string SubFolderName { get; }

    /// <summary>
    /// Gets the version of the package
    /// </summary>
    string Version { get; }

    /// <summary>
    /// Gets the package type of this installation software package
    /// </summary>
    EPackageType PType { get; }

    /// <summary>
    /// Gets the installer type of this installation software package
    /// </summary>
    EInstallerType InstallerType { get; }

    /// <summary>
    /// Gets this property is used only for patch packageType MSP
    /// </summary>
    string MSIProductCode { get; }

    /// <summary>
    /// Gets or sets upgrade code of this msi package
    /// This value will be set by msicom if it is valid Guid in the installation file.
    /// </summary>
    string MSIUpgradeCode { get; set; }

    /// <summary>
    /// Gets the name of the package containing part of the local path and the version (build type included).
    /// Used for GUI representation where display name is not needed.
    /// </summary>
    string DisplayNameWithVersionLabel { get; }

    /// <summary>
    /// Gets the name of the package containing part of the local path and the version (build type included).
    /// Used for GUI representation where display name is not needed.
    /// </summary>
    string DisplayNameInEnglishWithVersionLabel { get; }

    /// <summary>
    /// Gets a list of custom wizard pages.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<IPackageCustomWizardPage> CustomWizardPages { get; }

    /// <summary>
    /// Gets the installation command
    /// </summary>
    string InstallationCommand { get; }

    /// <summary>
    /// Gets the installation command parameters
    /// </summary>
    string InstallationCommandParameters { get; }

    /// <summary>
    /// Gets the uninstallation command
    /// </summary>
    string UninstallationCommand { get; }

    /// <summary>
    /// Gets the uninstallation command parameters
    /// </summary>
    string UninstallationCommandParameters { get; }

    /// <summary>
    /// Gets the repair command
    /// </summary>
    string RepairCommand { get; }

    /// <summary>
    /// Gets the repair command parameters
    /// </summary>
    string RepairCommandParameters { get; }

    /// <summary>
    /// Gets a value indicating whether true: a reboot needs to be done after the installation command - false: no reboot after the installation command
    /// </summary>
    bool RebootNeededAfterInstall { get; }

    /// <summary>
    /// Gets the time for a reboot
    /// </summary>
    ERebootTime RebootTime { get; }

    /// <summary>
    /// Gets the information whether reboot is explicitly requested for the current package
    /// </summary>
    bool RebootRequested { get; }

    /// <summary>
    /// Gets a dictionary of package specific variables and their corresponding values
    /// </summary>
    StringDictionary PackageVariables { get; }

    /// <summary>
    /// Gets a dictionary of validation methods package specific variables and their corresponding values
    /// </summary>
    StringDictionary PackageVariablesValidationMethod { get; }

    /// <summary>
    /// Gets a value indicating whether if true the required custom availability test has to pass successfully,
    /// otherwise the installation of the package(s) has to be skipped
    /// </summary>
    bool AvailabilityTest { get; }

    /// <summary>
    /// Gets a value indicating whether true if any of the custom check for package output some problem therefore installation can not continue
    /// </summary>
    bool SetupBlocker { get; }

    /// <summary>
    /// Gets a value indicating whether if true the installation of the package is skipped,
    /// because the system already contains a higher version of the same package
    /// </summary>
    bool UninstallationNeeded { get; }

    /// <summary>
    /// Gets a list of package features
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<IPackageFeature> Features { get; }

    /// <summary>
    /// Gets the component type
    /// </summary>
    EComponentType ComponentType { get; }

    /// <summary>
    /// Gets the installation origin type
    /// </summary>
    EInstallationOriginType InstallationOrigin { get; }

    /// <summary>
    /// Gets set of linked child packages
    /// </summary>
    IList<IInstallerPackage> LinkedChildPackages { get; }

    /// <summary>
    /// Gets set of linked parent packages
    /// </summary>
    IList<IInstallerPackage> LinkedParentPackages { get; }

    /// <summary>
    /// Gets the package build type
    /// </summary>
    EBuildType PackageBuildType { get; }

    /// <summary>
    /// Gets a value indicating whether true: if a optional parent feature or package is present
    /// </summary>
    bool HasOptionalFeatures { get; }

    /// <summary>
    /// Gets PackageMayRequireUserInput - a bit that specifies that the package requires user
    /// intervention and the setup NEEDS to wait until the install command completes
    /// </summary>
    bool HasInstallExtension { get; }

    /// <summary>
    /// Gets a value indicating whether PackageMayRequireUserInput - a bit that specifies that the package requires user
    /// intervention and the setup NEEDS to wait until the uninstall command completes
    /// </summary>
    bool HasUninstallExtension { get; }

    /// <summary>
    /// Gets a value indicating whether PackageMayRequireUserInput - a bit that specifies that the package requires user
    /// intervention and the setup NEEDS to wait until the repair command completes
    /// </summary>
    bool HasRepairExtension { get; }

    /// <summary>
    /// Gets a list of  error code that caused installing package to be rebooted
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<IErrorCode> RebootErrorCodes { get; }

    /// <summary>
    /// Gets a list of  error code that caused installing package to be ignored
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<IErrorCode> IgnorableErrorCodes { get; }

    /// <summary>
    /// Method to calculate the user selection state of this package
    /// End user selected package or not
    /// </summary>
    void CalculateUserSelection();

    /// <summary>
    /// Execute all blocker checks configured for the current package.
    /// </summary>
    void ExecuteBlockerChecks();

    /// <summary>
    /// Execute all availability checks configured for the current package.
    /// </summary>
    void ExecuteAvailabilityChecks();

    /// <summary>
    /// Executes all the UninstallationNeeded check for the current package and sets the UninstallationNeeded to false is it fails otherwise to true
    /// </summary>
    void ExecuteUninstallationNeededChecks();

    /// <summary>
    /// The uninstall command initialised during install can not be directly used.. Removing the already
    /// stored uninstall command and repeating the details are added to uninstall command parameters
    /// </summary>
    void ReInitialiseUninstallCommand();

    /// <summary>
    /// Resets setup blocker
    /// </summary>
    void ResetSetupBlocker();
  }
}
