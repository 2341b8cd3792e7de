namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Old custom check interface
  /// </summary>
  public interface ICustomCheck
  {
    /// <summary>
    /// Gets or sets the package where this customCheck is associated to
    /// </summary>
    IInstallerPackage Package { get; set; }

    /// <summary>
    /// Gets or sets the global variables
    /// </summary>
    IGlobalVariables GlobalVariables { get; set; }

    /// <summary>
    /// Gets or sets the configuration
    /// </summary>
    IBootstrapperConfiguration BootstrapperConfiguration { get; set; }

    /// <summary>
    /// Initialize the check
    /// </summary>
    void Initialize();

    /// <summary>
    /// Execute the check
    /// </summary>
    /// <param name="resultMessage">The returned result message.</param>
    /// <returns>The execution result depending on internal state of the check</returns>
    [SuppressMessage("Gendarme.Rules.Design", "AvoidRefAndOutParametersRule", Justification = "Is suppressed since the Out is needed to return more than one parameter. Also public API is not changed")]
    [SuppressMessage("Microsoft.Design", "CA1021:DoNotPassTypesByReference", Justification = "Is suppressed since the Out is needed to return more than one parameter. Also public API is not changed")]
    ECustomCheckResult Execute(out Dictionary<ELocale, string> resultMessage);

    /// <summary>
    /// Sets the locale manager
    /// </summary>
    /// <param name="manager">locale manager</param>
    void SetLocaleManager(ILocaleManager manager);
  }
}
