namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// The event argument of type locale
  /// </summary>
  public class LocaleEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LocaleEventArgs" /> class.
    /// </summary>
    /// <param name="locale">The current locale variable</param>
    public LocaleEventArgs(ELocale locale)
    {
      // Set once here; the private setter keeps subscribers from changing the locale after the
      // event is raised.
      Locale = locale;
    }

    /// <summary>
    /// Gets the current locale
    /// </summary>
    public ELocale Locale { get; private set; }
  }
}
