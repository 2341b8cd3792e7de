namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// An executable command
  /// </summary>
  public interface IExecutableCommand
  {
    /// <summary>
    /// Gets the full path to the executable file of the command
    /// </summary>
    string ApplicationFullPath { get; }

    /// <summary>
    /// Gets the parameters of the command
    /// </summary>
    string Parameters { get; }

    /// <summary>
    /// Gets a value indicating whether true: check for error level (return value)   false: do not check for error level (return value)
    /// </summary>
    bool CheckForReturn { get; }

    /// <summary>
    /// Gets the current working directory of the command
    /// </summary>
    string WorkingDirectory { get; }

    /// <summary>
    /// Gets a reference to the package in which context the command is executed
    /// </summary>
    IInstallerPackage Context { get; }
  }
}
