namespace DORSAVEL.GENESIS.Bootstrapper.Interfaces
{
  using System;

  /// <summary>
  /// Defines a GENESIS page in the sequential order of the GENESIS pages
  /// </summary>
  [Serializable]
  public enum EWizardPageGENESISPage
  {
    /// <summary>
    /// Should be between path selection page and feature selection page
    /// </summary>
    PathSelection,

    /// <summary>
    /// Should be displayed after feature selection page
    /// </summary>
    WizardPage
  }
}
