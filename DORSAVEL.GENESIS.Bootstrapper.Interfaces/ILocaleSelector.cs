namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// The locale selection interface
  /// </summary>
  public interface ILocaleSelector
  {
    /// <summary>
    /// Gets or sets the reference to the language selection event handler
    /// </summary>
    event EventHandler<LocaleEventArgs> ChangeLocaleEvent;
  }
}
