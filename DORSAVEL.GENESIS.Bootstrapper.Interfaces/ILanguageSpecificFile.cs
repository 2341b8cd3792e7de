namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  /// <summary>
  /// Language-specific file interface
  /// </summary>
  public interface ILanguageSpecificFile
  {
    /// <summary>
    /// Gets the language ID
    /// </summary>
    ELocale LanguageID { get; }

    /// <summary>
    /// Gets the file source path
    /// </summary>
    string Source { get; }
  }
}
