namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Provides prenamed functions satisfying a certain signature which can be executed on the actual parameters
  /// to perform a validation
  /// </summary>
  public interface IVariableValidator
  {
    /// <summary>
    /// Performs the variable validation
    /// </summary>
    /// <param name="variableValue">The name of the variable</param>
    /// <param name="validationMethod">The name of the validation method</param>
    /// <returns>EValidationresults of the given validation method</returns>
    EValidationResult ValidateVariable(string variableValue, string validationMethod);
  }
}
