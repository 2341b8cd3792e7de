namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// A selection state of a package or feature
  /// </summary>
  [Serializable]
  public enum ESelectionState
  {
    /// <summary>
    /// The package or feature will not be installed.
    /// </summary>
    Deselected,

    /// <summary>
    /// The parent package or feature depends on installation of a child package or feature.
    /// </summary>
    Partial,

    /// <summary>
    /// The package or feature will be installed.
    /// </summary>
    Selected
  }
}
