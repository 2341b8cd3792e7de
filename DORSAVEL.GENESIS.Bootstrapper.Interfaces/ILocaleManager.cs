namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.Resources;

  /// <summary>
  /// Locale manager interface
  /// </summary>
  public interface ILocaleManager
  {
    /// <summary>
    /// Gets a value indicating whether the current locale
    /// </summary>
    ELocale CurrentLocale { get; }

    /// <summary>
    /// Gets locales with message
    /// Note: This method generates non-compliant language messages, as the method will call string.format for the available parameters, making no culture specific adjustments to the message
    /// </summary>
    /// <param name="id">The identifer of the localized string</param>
    /// <param name="parameters">The parameters within the string which need to be replaced</param>
    /// <returns>Returns the localized strings for all the supported languages</returns>
    Dictionary<ELocale, string> GetTranslatedMessageWithCultureInfo(string id, params string[] parameters);

    /// <summary>
    /// Get locales with message based on culture info
    /// Note: This method generates locale specific messages, as the method will call string.format for the available parameters with the corresponding culture info
    /// </summary>
    /// <param name="formatProvider">The format provider used to replace the parameters within the message, based on a culture info.</param>
    /// <param name="id">The identifer of the localized string</param>
    /// <param name="parameters">The parameters within the string which need to be replaced</param>
    /// <returns>Returns the localized strings for all the supported languages</returns>
    Dictionary<ELocale, string> GetTranslatedMessageWithCultureInfo(IFormatProvider formatProvider, string id, params string[] parameters);

    /// <summary>
    /// Switches the current language
    /// </summary>
    /// <param name="locale">Language of the user selected</param>
    /// <returns>Returns the changed localized strings</returns>
    string SwitchLanguage(ELocale locale);

    /// <summary>
    /// Gets the string based on the RES-ID, the best tranlsation is selected
    /// </summary>
    /// <param name="id">TThe identifer of the localized string</param>
    /// <returns>Returns the best translation for the given id.</returns>
    string GetBestTranslation(string id);

    /// <summary>
    /// Gets default translation based on the RES-ID, It belongs to SETEUR and SETJPN
    /// </summary>
    /// <param name="id">The RE-ID.</param>
    /// <returns>Returns the default translation for the given id.</returns>
    string GetDefaultTranslation(string id);

    /// <summary>
    /// Assigns the component resource manager
    /// by default the resource manager associated with the namespace is mapped.
    /// </summary>
    /// <param name="type">Type of the component</param>
    void AssignComponentResourceManager(Type type);

    /// <summary>
    /// Assigns the resource manager.
    /// </summary>
    /// <param name="resourceManager">The resource manager.</param>
    void AssignResourceManager(ResourceManager resourceManager);

    /// <summary>
    /// Gets allowed languages which needs to be translated by the installer.
    /// </summary>
    IList<ELocale> AllowedLanguages { get; }
  }
}
