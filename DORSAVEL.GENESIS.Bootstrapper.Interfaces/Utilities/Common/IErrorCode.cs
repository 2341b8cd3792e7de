namespace Utilities.Common
{
  /// <summary>
  /// Base interface for error code. Contains an error code, a reboot bit,
  /// an ignore bit and a default error message (english)
  /// </summary>
  public interface IErrorCode
  {
    /// <summary>
    /// Gets the error code
    /// </summary>
    /// <value>The error code</value>
    long Code { get; }

    /// <summary>
    /// Gets the error message
    /// </summary>
    /// <value>The error message</value>
    string ErrorMessage { get; }

    /// <summary>
    /// Gets a flag indicating if this error is an error code
    /// which should make the installation reboot
    /// </summary>
    /// <value>A value indicating if the installation should reboot</value>
    bool OnInstall { get; }

    /// <summary>
    /// Gets a flag indicating if this error is an error code
    /// which should make the installation reboot
    /// </summary>
    /// <value>A value indicating if the installation should reboot</value>
    bool OnUninstall { get; }

    /// <summary>
    /// Gets a flag indicating if this error is an error code
    /// which should make the installation reboot
    /// </summary>
    /// <value>A value indicating if the installation should reboot</value>
    bool OnRepair { get; }

    /// <summary>
    /// Gets a flag indicating if this error is an error code
    /// which should make the installation reboot
    /// </summary>
    /// <value>A value indicating if the installation should reboot</value>
    bool OnModify { get; }
  }
}
