namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Interface for the bootstrapper
  /// </summary>
  public interface IBootstrapperLogic
  {
    /// <summary>
    /// Event handler for the progress
    /// Every call of this event handler indicates an information from the installer. The percentage
    /// is saved in the event arguments.Percent
    /// </summary>
    event EventHandler<ProgressEventArgs> ProgressEvent;

    /// <summary>
    /// Load the bootstrapper's standard configuration and command line argument configuration.
    /// </summary>
    /// <param name="args">command line arguments</param>
    /// <returns> returns a value between -128 and 127 where 0 indicates successful execution</returns>
    /// <remarks>
    /// First tParse the bootstrapper standard configuration file (with the name specifiedy by CONFIG_FILENAME).
    /// After parsing the standard configuration file parse the command line arguments (-key value pairs).
    /// </remarks>
    int LoadBootstrapperConfiguration(string[] args);

    /// <summary>
    /// it provides the content of bootstrapper specific configuration
    /// </summary>
    IBootstrapperConfiguration BootstrapperConfiguration { get; }

    /// <summary>
    ///  it provides the content of global variables
    /// </summary>
    IGlobalVariables GlobalVariables { get; }

    /// <summary>
    ///  it provides the current wizard page that needs to be shown
    /// </summary>
    IWizardPage CurrentPage { get; }

    /// <summary>
    /// Indicates if the installation is running
    /// </summary>
    /// <returns> returns if the installation is still running </returns>
    bool IsInstallationRunning { get; }

    /// <summary>
    /// Provides absolute path of the packages except DORSAVELCommon in this location
    /// </summary>
    string ConfigPath { get; }

    /// <summary>
    /// Provides path name where the support files are stored
    /// </summary>
    string ConfigSubPath { get; }

    /// <summary>
    /// Provides support file name
    /// </summary>
    string ConfigurationXmlName { get; }

    /// <summary>
    /// Provides path name where the packages are stored
    /// </summary>
    string PackagesSubPath { get; }

    /// <summary>
    /// Provides path name where the third party packages are stored
    /// </summary>
    string ThirdPartySubPath { get; }

    /// <summary>
    /// Provides path name where the installer data like license rtf and config file are stored
    /// </summary>
    string InstDataSubPath { get; }

    /// <summary>
    /// Go to the first page displayed by the installer
    /// </summary> <returns>first page</returns>
    IWizardPage GoToFirstPage();

    /// <summary>
    /// Go to the next page
    /// </summary>
    /// <returns>the next page</returns>
    IWizardPage GoToNextPage();

    /// <summary>
    /// Go to the previous page
    /// </summary>
    /// <returns>the wizard page after the previous check</returns>
    IWizardPage GoToPreviousPage();

    /// <summary>
    /// Go to the ready to install page
    /// </summary>
    /// <returns>ready to install page</returns>
    IWizardPage GoToReadyToInstallPage();

    /// <summary>
    /// Create the locale manager for the specified component type
    /// </summary>
    /// <param name="type"> component type </param>
    /// <returns>localeManager</returns>
    ILocaleManager CreateLocaleManager(Type type);

    /// <summary>
    /// returns the setup package folder
    /// </summary>
    /// <returns>the setup package folder</returns>
    IInstallerPackage GetSetupPackage();
  }
}
