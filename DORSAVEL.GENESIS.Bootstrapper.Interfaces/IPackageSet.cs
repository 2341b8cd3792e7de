namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Package set interface
  /// </summary>
  public interface IPackageSet
  {
    /// <summary>
    /// Gets the package set name
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets a list of package references
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = " assembly that raises this warning is not meant to be a reusable library")]
    List<string> PackageRef { get; }
  }
}
