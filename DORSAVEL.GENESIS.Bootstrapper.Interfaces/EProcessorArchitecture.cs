namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// All supported processor architectures
  /// </summary>
  [Serializable]
  public enum EProcessorArchitecture
  {
    /// <summary>
    /// The 32 bit processor architecture
    /// </summary>
    x86,

    /// <summary>
    /// The 64 bit processor architecture
    /// </summary>
    x64,

    /// <summary>
    /// Hardware independent
    /// </summary>
    All
  }
}
