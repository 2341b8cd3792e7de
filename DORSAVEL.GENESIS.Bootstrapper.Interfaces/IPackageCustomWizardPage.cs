namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Package custom wizard page interface
  /// </summary>
  public interface IPackageCustomWizardPage
  {
    /// <summary>
    /// Gets the page definition ID, unique ID within a package
    /// </summary>
    string OrderId { get; }

    /// <summary>
    /// Gets the genesis page (NextPage), when to call the customer page
    /// </summary>
    EWizardPageGENESISPage GenesisPage { get; }

    /// <summary>
    /// Gets the second queueing condition (NextPage),
    /// when to call the customer page in relation to the selected package.feature
    /// </summary>
    string FromFeature { get; }

    /// <summary>
    /// Gets the DLL containing the page's implementation
    /// </summary>
    string DllName { get; }

    /// <summary>
    /// Gets the fully qualified name of the class ex:namespace.class
    /// </summary>
    string FullyQualifiedClassType { get; }

    /// <summary>
    /// Gets the values can either be "Install" for install actions or
    /// "Uninstall" for uninstallation actions
    /// </summary>
    ExecutionMode pageExecutionContext { get; }
  }
}
