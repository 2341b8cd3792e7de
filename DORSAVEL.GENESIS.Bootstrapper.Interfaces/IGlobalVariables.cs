namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;

  /// <summary>
  /// Setup global variables
  /// </summary>
  public interface IGlobalVariables
  {
    /// <summary>
    /// Gets or sets operation mode of the setup and represents the requested operation - install / uninstall
    /// </summary>
    EOperationMode OperationMode { get; set; }

    /// <summary>
    /// Gets or sets maintenance mode action of the setup and represents the requested operation - Repair / Modify.
    /// </summary>
    EMaintenanceModeAction MaintenanceModeAction { get; set; }

    /// <summary>
    /// Gets or sets global error code.
    /// </summary>
    int GlobalErrorCode { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether bootstrapper is waiting for the reboot to start.
    /// indicates the whether the reboot is to be done after the installation, and setup can be resumed once the
    /// system is up and running.
    /// </summary>
    bool RestartNeededAfterInstall { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether reboot is required immediately
    /// </summary>
    bool RestartNeededImmediately { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether reboot can be prompted to the user
    /// </summary>
    bool NoRestart { get; }

    /// <summary>
    /// Gets or sets a value indicating whether reboot can be performed by the setup, if it is required after the installation is complete
    /// </summary>
    bool AllowRestart { get; }

    /// <summary>
    /// Gets or sets RememberPendingRestart - whether to remember restart flags at the end of update setup
    /// </summary>
    bool RememberPendingReboot { get; }

    /// <summary>
    /// Gets or sets the product name in which the pending reboot is to be remembered
    /// </summary>
    string RememberPendingRebootProductName { get; }

    /// <summary>
    /// Gets or sets the product version in which the pending reboot is to be remembered
    /// </summary>
    string RememberPendingRebootCompatibilityMode { get; }

    /// <summary>
    /// Gets or sets a value indicating whether to use x64 registry while remembering pending reboot
    /// </summary>
    bool RememberPendingRebootUseX64Registry { get; }

    /// <summary>
    /// Gets or sets a value indicating whether true: the end user accepted the EULA - false: the end user did not checked EULA checkbox
    /// </summary>
    bool EulaAccepted { get; }

    /// <summary>
    /// Gets or sets a value indicating whether safety hints have been shown to the user
    /// </summary>
    bool SafetyHintsAccepted { get; }

    /// <summary>
    /// Gets or sets a value indicating whether the help page has been presented to the user.
    /// </summary>
    bool HelpPage { get; }

    /// <summary>
    /// Gets or sets a value indicating whether this is a beta version
    /// </summary>
    bool IsBetaVersion { get; }

    /// <summary>
    /// Gets or sets ForceSharedComponentUpgrade - whether to perform upgrade even if the version present is higher.
    /// </summary>
    bool ForceSharedComponentUpgrade { get; }

    /// <summary>
    /// Gets or sets the system check status.
    /// </summary>
    ESystemCheckStatus SystemCheckStatus { get; }

    /// <summary>
    /// Gets or sets the installation path.
    /// </summary>
    string InstallationPath { get; }

    /// <summary>
    /// Gets or sets a value indicating whether Returns true if the beta disclaimer was already accepted by the end user or this is no beta version.
    /// </summary>
    bool BetaDisclaimerAccepted { get; }

    /// <summary>
    /// Gets or sets a value indicating whether Returns true if the operation was successful.
    /// </summary>
    bool OperationSuccessful { get; }

    /// <summary>
    /// Gets or sets a value indicating whether Returns true if the user intentionally aborted the operation with closing the bootstrapper (intentionally, e.g. not by Windows logoff or computer shutdown).
    /// </summary>
    bool UserClosedApplication { get; }

    /// <summary>
    /// Gets or sets a value indicating whether  Returns true if MSI debug log file is to be created.
    /// </summary>
    bool MsiDebugActive { get; }

    /// <summary>
    /// Gets a value indicating whether silent mode is active.
    /// </summary>
    bool SilentMode { get; }

    /// <summary>
    /// Gets the bootstrapper type.
    /// </summary>
    EBootstrapperType BootstrapperType { get; }

    /// <summary>
    /// Gets the hotfix or service pack number.
    /// </summary>
    int ServicePackOrHotfixNumber { get; }

    /// <summary>
    /// Gets the product name.
    /// </summary>
    string ProductName { get; }

    /// <summary>
    /// Gets the complete product version.
    /// </summary>
    string ProductVersion { get; }

    /// <summary>
    /// Gets the X.Y version e.g. 2.9.
    /// </summary>
    string ProductXYVersion { get; }

    /// <summary>
    /// Gets the X.Y.Z version e.g. 2.9.0.
    /// </summary>
    string ProductXYZVersion { get; }

    /// <summary>
    /// Gets the version label e.g. Beta 1.
    /// </summary>
    string ProductVersionLabel { get; }

    /// <summary>
    /// Gets the build type: Release, Beta, RC.
    /// </summary>
    EBuildType ProductBuildType { get; }

    /// <summary>
    /// Gets the dictionary of language-specific EULA files.
    /// </summary>
    List<ILanguageSpecificFile> Eula { get; }

    /// <summary>
    /// Gets the dictionary of language-specific safety hint files.
    /// </summary>
    List<ILanguageSpecificFile> SafetyHints { get; }

    /// <summary>
    /// Gets the dictionary of language-specific readme files.
    /// </summary>
    List<ILanguageSpecificFile> Readme { get; }

    /// <summary>
    /// Gets the welcome image source path.
    /// </summary>
    string WelcomeImageSource { get; }

    /// <summary>
    /// Gets or sets the startup path of the application.
    /// </summary>
    string ApplicationStartupPath { get; set; }

    /// <summary>
    /// Gets the application temporary root path.
    /// Ex: c:\Users\[UserName]\AppData\Local\Temp\[GenesisSetupRootFolderName]
    /// The root folder will be same for N instances of GENESIS install / uninstall across multiple hosts.
    /// </summary>
    string ApplicationTemporaryRootPath { get; }

    /// <summary>
    /// Gets the packages folder common to all components.
    /// </summary>
    string PackagesFolder { get; }

    /// <summary>
    /// Gets a value indicating whether uninstall previous version should be initiated.
    /// </summary>
    bool UninstallPreviousVersion { get; }

    /// <summary>
    /// Gets or sets a value indicating whether uninstall of the previous version is already initiated.
    /// </summary>
    bool IsPreviousVersionUninstallInitiated { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether should send mail in a case of previous version uninstall failure.
    /// </summary>
    bool SendMailForPreviousVersionFailure { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether roll back of the applied components happens when uninstall
    /// of previous version fails due to some reasons.
    /// </summary>
    bool RollBack { get; set; }

    /// <summary>
    /// Gets a value indicating whether true if second instance of the software setup should be allowed for installation or uninstallation
    /// </summary>
    bool AllowSecondInstance { get; }

    /// <summary>
    /// Gets or sets the setup culture info.
    /// </summary>
    CultureInfo SetupCultureInfo { get; set; }

    /// <summary>
    /// Gets or sets the current setup language in command line argument.
    /// </summary>
    string SetupLanguageInCommandLine { get; set; }

    /// <summary>
    /// resets the global error code
    /// </summary>
    void ResetGlobalErrorCode();

    /// <summary>
    /// Gets a value indicating whether waits till the pending reboot is done
    /// </summary>
    bool WaitForPendingRestart { get; }

    /// <summary>
    /// Gets a value indicating whether waits till the other instance of installer is running or done
    /// </summary>
    bool WaitForInstallationInProgress { get; }

    /// <summary>
    /// Gets the collection of command line arguments
    /// </summary>
    IEnumerable<string> CommandLineArguments { get; }

    /// <summary>
    /// Gets the collection of command line arguments
    /// </summary>
    string CustomizedDefaultSettings { get; }

    /// <summary>
    /// Gets or sets the restart delay in seconds
    /// </summary>
    int RestartDelayTime { get; set; }

    /// <summary>
    /// Gets a value indicating whether the setup is resuming after a reboot
    /// </summary>
    bool HasSetupResumed { get; }

    /// <summary>
    /// Gets a value indicating whether the auto resume after pending reboot needs to disabled
    /// </summary>
    bool NoAutoResume { get; }

    /// <summary>
    /// Gets or sets a value indicating whether the setup could a UAC elevation
    /// </summary>
    bool ThirdPartyRepairFail { get; set; }
  }
}
