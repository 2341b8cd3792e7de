namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// The event argument of type interger for reporting progress during installation/uninstallation
  /// </summary>
  public class ProgressEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressEventArgs" /> class.
    /// </summary>
    /// <param name="percent">The progress as percentage.</param>
    public ProgressEventArgs(int percent)
    {
      // Stored as given; no range check is made, so values outside 0 to 100 reach subscribers
      // unchanged.
      Percent = percent;
    }

    /// <summary>
    /// Gets the current progress.
    /// </summary>
    public int Percent { get; private set; }
  }
}
