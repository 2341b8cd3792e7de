namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Indicate the possibilities of the result of custom check
  /// </summary>
  [Serializable]
  public enum ECustomCheckResult
  {
    /// <summary>
    /// return this enumeration if the check is success
    /// </summary>
    ok,

    /// <summary>
    /// return this enumeration if the check is failed
    /// </summary>
    error,

    /// <summary>
    /// return this enumeration if the check show critical error and installation should be stopped
    /// </summary>
    BlockSetup,

    /// <summary>
    /// return this enumeration if the check show warning only and installation can be continued
    /// </summary>
    AllowSetup
  }
}
