namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// The bootstrapper configuration interface
  /// </summary>
  public interface IBootstrapperConfiguration
  {
    /// <summary>
    /// Gets a list of packages
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<IInstallerPackage> Packages { get; }

    /// <summary>
    /// Gets additional languages that are supported by the setup
    /// </summary>
    IList<ELocale> FurtherSupportedLanguages { get; }

    /// <summary>
    /// Gets the check failure message from the configuration
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<string> FailureMessages { get; }

    /// <summary>
    /// Gets the variable validator
    /// </summary>
    IVariableValidator VariableValidator { get; }

    /// <summary>
    /// Check if the current line contains vital error
    /// </summary>
    /// <param name="package">The installation package in question.</param>
    /// <returns>
    /// <c>true</c> if the corresponding custom check reports a vital error; otherwise <c>false</c>
    /// </returns>
    bool CheckIfToAbortSetup(IInstallerPackage package);

    /// <summary>
    /// Resolves BCP package specific macros from the log line
    /// </summary>
    /// <param name="line">current line</param>
    /// <param name="installerPackage">The installation package in question.</param>
    /// <returns>
    /// resolved line
    /// </returns>
    string ResolveLine(string line, IInstallerPackage installerPackage);
    
    /// <summary>
    /// Get package for the given package ID
    /// </summary>
    /// <param name="packageID">package ID</param>
    /// <returns>IInstallerPackage</returns>
    IInstallerPackage GetPackageByID(string packageID);
  }
}
