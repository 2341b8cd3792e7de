namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// A wizard page which sets its own input focus
  /// </summary>
  public interface IWizardPageWithCustomFocus : IWizardPage
  {
    /// <summary>
    /// Sets the focus on the page
    /// </summary>
    void SetFocus();
  }
}
