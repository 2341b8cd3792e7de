namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Build type of the bootstrapper
  /// </summary>
  [Serializable]
  public enum EBuildType
  {
    /// <summary>
    /// Alpha
    /// </summary>
    Alpha,

    /// <summary>
    /// Beta
    /// </summary>
    Beta,

    /// <summary>
    /// Release candidate
    /// </summary>
    ReleaseCandidate
  }
}
