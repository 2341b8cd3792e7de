namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Provides access to the used operating system version for the operating system, the service pack to use and the
  /// processor architecture
  /// </summary>
  public interface IOsVersionInfo
  {
    /// <summary>
    /// Gets the used operating system version
    /// </summary>
    EWindowsVersion WindowsVersion { get; }

    /// <summary>
    /// Gets the service pack to use
    /// </summary>
    int ServicePack { get; }

    /// <summary>
    /// Gets the processor architecture
    /// </summary>
    EProcessorArchitecture ProcessorArchitecture { get; }
  }
}
