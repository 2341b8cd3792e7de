namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Provides the validation functionality for wizard pages
  /// </summary>
  public interface IValidateWizardPage
  {
    /// <summary>
    /// Validates the content.
    /// </summary>
    /// <returns>true if no input blockers are present</returns>
    bool ValidateContent();
  }
}
