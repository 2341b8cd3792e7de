namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// A Container page settings class which holds setting related to the container page.
  /// </summary>
  public class ContainerPageSettings
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ContainerPageSettings" /> class.
    /// </summary>
    public ContainerPageSettings()
    {
      // Every button starts enabled, so a page only has to switch off the ones it must block.
      this.EnableNextPageButton = true;
      this.EnablePreviousPageButton = true;
      this.EnableProceedToInstallationPageButton = true;
      // Cancel also starts enabled, so a page that must not be cancelled has to turn this off
      // itself.
      this.EnableCancelButton = true;
      // Default leaves the Next button with its normal page-advance behaviour; Install, Exit or
      // Retry must be chosen by the page explicitly.
      this.ButtonNextFunction = EButtonFunction.Default;
    }

    /// <summary>
    /// Gets or sets a value indicating whether Enable/disable the Next page button.
    /// </summary>
    /// <value>
    /// <c>true</c> if the Next page button is enabled otherwise Next page button is disabled;
    /// </value>
    public bool EnableNextPageButton { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether enable/disable Previous page button.
    /// </summary>
    /// <value>
    /// <c>true</c> if the previous page button is enabled otherwise previous page button is disabled;
    /// </value>
    public bool EnablePreviousPageButton { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether enable/disable proceed to installation button.
    /// </summary>
    /// <value>
    /// <c>true</c> if the proceed to installation page button is enabled otherwise proceed to installation page button is disabled;
    /// </value>
    public bool EnableProceedToInstallationPageButton { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether enable/disable cancel button.
    /// </summary>
    /// <value>
    /// <c>true</c> if the cancel button is enabled otherwise cancel button is disabled;
    /// </value>
    public bool EnableCancelButton { get; set; }

    /// <summary>
    /// Gets or sets an e button function.
    /// </summary>
    /// <value>
    /// The default next-button function.
    /// </value>
    public EButtonFunction ButtonNextFunction { get; set; }
  }
}
