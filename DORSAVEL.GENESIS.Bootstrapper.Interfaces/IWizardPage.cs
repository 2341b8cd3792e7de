namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// A DORSAVEL Wizard page interface for actions
  /// </summary>
  public interface IWizardPage
  {
    /// <summary>
    /// Occurs when new container page is available.
    /// </summary>
    event EventHandler ContainerPageChangeEvent;

    /// <summary>
    /// Occurs when a new page is available.
    /// </summary>
    event EventHandler NextPageEvent;

    /// <summary>
    /// Gets but does not set ContainerPageSetting, if any is available.
    /// </summary>
    ContainerPageSettings ContainerPageSettings { get; }

    /// <summary>
    /// Gets or sets the GlobalVariables
    /// </summary>
    IGlobalVariables GlobalVariables { get; set; }

    /// <summary>
    /// Gets or sets the BootstrapperConfiguration
    /// </summary>
    IBootstrapperConfiguration BootstrapperConfiguration { get; set; }

    /// <summary>
    /// Gets a value indicating whether true: the current page can be skipped
    /// </summary>
    bool CanSkip { get; }

    /// <summary>
    /// Gets a value indicating whether true: the current page can not be skipped
    /// </summary>
    bool IsMandatoryPage { get; }

    /// <summary>
    /// Gets the internal page string for internal usage (no locale allowed)
    /// </summary>
    /// <returns>The internal page string for internal usage (no locale allowed)</returns>
    string GetMainHeadline();

    /// <summary>
    /// Gets the internal page string for internal usage (no locale allowed)
    /// </summary>
    /// <returns>The internal page string for internal usage (no locale allowed)</returns>
    string GetSubHeadline();

    /// <summary>
    /// Initializes the wizard page
    /// </summary>
    void Initialize();

    /// <summary>
    /// Applies changes of the visual representation of the wizard page before gets visible.
    /// </summary>
    void Apply();
  }
}
