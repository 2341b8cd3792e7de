namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Different possibilities of the component type for a package
  /// </summary>
  [Serializable]
  public enum EComponentType
  {
    /// <summary>
    /// The package component is local to its corresponding product and can have multiple concurrent instances
    /// </summary>
    Local,

    /// <summary>
    /// The package component is local to its corresponding product and can have multiple major versions concurrently
    /// </summary>
    LocalMultipleMajorMinorRefreshVersions,

    /// <summary>
    /// Each DORSAVEL Specific Shared Component will have Only One Global Instance in the system.
    /// </summary>
    GlobalSingleton,

    /// <summary>
    /// There could be multiple instances of this component but each with a different major version.
    /// </summary>
    GlobalMultipleMajorVersions,

    /// <summary>
    /// There could be multiple instances of this component but each with a unique combination of major and minor version.
    /// </summary>
    GlobalMultipleMajorMinorVersions,

    /// <summary>
    /// The package component is a 3rd party tool
    /// </summary>
    Item3rdParty,

    /// <summary>
    /// The package component with unidentified type
    /// </summary>
    Other
  }
}
