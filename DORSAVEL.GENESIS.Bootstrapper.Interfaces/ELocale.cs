namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Provides several selectable languages in this enumeration
  /// </summary>
  [Serializable]
  public enum ELocale
  {
    /// <summary>
    /// English language
    /// </summary>
    [Description("English")]
    en,

    /// <summary>
    /// German language
    /// </summary>
    [Description("German")]
    de,

    /// <summary>
    /// French language
    /// </summary>
    [Description("French")]
    fr,

    /// <summary>
    /// Japanese language
    /// </summary>
    [Description("Japanese")]
    ja,

    /// <summary>
    /// Chinese language
    /// </summary>
    [Description("Chinese")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Cannot rename this enum name, to maintain legacy")]
    zh_Hans
  }
}
