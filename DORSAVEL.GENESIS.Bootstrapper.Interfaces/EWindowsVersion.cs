namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Provides the possible windows versions
  /// </summary>
  [Serializable]
  public enum EWindowsVersion
  {
    /// <summary>
    /// Unknown windows version
    /// </summary>
    Unknown,

    /// <summary>
    /// Windows XP version
    /// </summary>
    WinXP,

    /// <summary>
    /// Windows Vista version
    /// </summary>
    WinVista,

    /// <summary>
    /// Windows 7 version
    /// </summary>
    Win7,

    /// <summary>
    /// Windows 8.0 version
    /// </summary>
    Win8,

    /// <summary>
    /// Windows Server 2003 version
    /// </summary>
    WinServer2003,

    /// <summary>
    /// Windows Server 2008 version
    /// </summary>
    WinServer2008,

    /// <summary>
    /// Windows Server 2012 version
    /// </summary>
    WinServer2012,

    /// <summary>
    /// Windows 10.0 version
    /// </summary>
    Win10,

    /// <summary>
    /// Windows 10/Server 2016 version
    /// </summary>
    WinServer2016,

    /// <summary>
    /// Windows 10/Server 2019 version
    /// </summary>
    WinServer2019,

    /// <summary>
    /// Windows 11 version
    /// </summary>
    Win11,

    /// <summary>
    /// Windows 2022 version
    /// </summary>
    WinServer2022,

    /// <summary>
    /// Windows 2025 version
    /// </summary>
    WinServer2025,
  }
}
