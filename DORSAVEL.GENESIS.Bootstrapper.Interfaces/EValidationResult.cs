namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Provides several supported validation results in this enumeration
  /// </summary>
  [Serializable]
  public enum EValidationResult
  {
    /// <summary>
    /// The validation was successful
    /// </summary>
    Passed,

    /// <summary>
    /// The validation was failed
    /// </summary>
    Failed,

    /// <summary>
    /// Validation method not found in the config
    /// </summary>
    UnknownValidationMethod
  }
}
