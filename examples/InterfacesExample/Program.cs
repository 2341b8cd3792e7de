namespace InterfacesExample
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using DORSAVEL.GENESIS.Bootstrapper.Interfaces;

  /// <summary>A custom check plug-in which passes when the folder given to it exists.</summary>
  public class FolderExistsCheck : ICustomCheck, ILogWriter
  {
    private readonly string folder;

    /// <summary>Initializes a new instance of the <see cref="FolderExistsCheck" /> class.</summary>
    public FolderExistsCheck(string folder)
    {
      this.folder = folder;
    }

    /// <summary>Occurs when new log message is available.</summary>
    public event LogEventHandler LogEvent;
    /// <summary>Gets or sets the package; the host hands it in.</summary>
    public IInstallerPackage Package { get; set; }
    /// <summary>Gets or sets the global variables; the host hands them in.</summary>
    public IGlobalVariables GlobalVariables { get; set; }
    /// <summary>Gets or sets the configuration; the host hands it in.</summary>
    public IBootstrapperConfiguration BootstrapperConfiguration { get; set; }

    /// <summary>Initialize the check</summary>
    public void Initialize()
    {
      this.LogEvent?.Invoke(this, new LogEventArgs(ELogSeverity.Info, "Checking folder '" + this.folder + "'"));
    }

    /// <summary>Execute the check: ok when the folder exists, otherwise error.</summary>
    public ECustomCheckResult Execute(out Dictionary<ELocale, string> resultMessage)
    {
      resultMessage = new Dictionary<ELocale, string>();
      try
      {
        if (new DirectoryInfo(this.folder).Exists)
        {
          resultMessage[ELocale.en] = "The folder '" + this.folder + "' exists.";
          return ECustomCheckResult.ok;
        }
        resultMessage[ELocale.en] = "The folder '" + this.folder + "' is missing.";
        this.LogEvent?.Invoke(this, new LogEventArgs(ELogSeverity.Warning, resultMessage[ELocale.en]));
      }
      catch (ArgumentException ex)
      {
        resultMessage[ELocale.en] = "No folder was given.";
        this.LogEvent?.Invoke(this, new LogEventArgs(ELogSeverity.Error, resultMessage[ELocale.en], ex));
      }

      return ECustomCheckResult.error;
    }

    /// <summary>Sets the locale manager; this check answers in English only and does not use it.</summary>
    public void SetLocaleManager(ILocaleManager manager)
    {
    }
  }

  /// <summary>The host's part: runs the check on the folder named by the first argument, then shows the settings of an install page.</summary>
  public static class Program
  {
    /// <summary>Runs the example; returns 0 when the check passed.</summary>
    public static int Main(string[] args)
    {
      FolderExistsCheck check = new FolderExistsCheck(args.Length > 0 ? args[0] : null);
      check.LogEvent += (sender, e) => Console.WriteLine("log " + e.LogSeverity + ": " + e.Message + (e.LoggedException == null ? string.Empty : " (" + e.LoggedException.GetType().Name + ")"));
      check.Initialize();
      Dictionary<ELocale, string> messages;
      ECustomCheckResult result = check.Execute(out messages);
      Console.WriteLine("result: " + result);
      foreach (KeyValuePair<ELocale, string> message in messages)
      {
        DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(typeof(ELocale).GetField(message.Key.ToString()), typeof(DescriptionAttribute));
        Console.WriteLine(description.Description + ": " + message.Value);
      }
      ContainerPageSettings page = new ContainerPageSettings() { ButtonNextFunction = EButtonFunction.Install, EnablePreviousPageButton = false };
      Console.WriteLine("page: Next=" + page.ButtonNextFunction + " NextEnabled=" + page.EnableNextPageButton + " PreviousEnabled=" + page.EnablePreviousPageButton
        + " ProceedEnabled=" + page.EnableProceedToInstallationPageButton + " CancelEnabled=" + page.EnableCancelButton);
      return result == ECustomCheckResult.ok ? 0 : 1;
    }
  }
}
