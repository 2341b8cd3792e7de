/*
 * Checks the defaults of ContainerPageSettings and that LogEventArgs hands back exactly what its
 * constructors were given.
 */
using DORSAVEL.GENESIS.Bootstrapper.Interfaces;
using System;
using System.IO;
using Xunit;

namespace Bootstrapper.Tests
{
    public class InterfacesTests
    {
        [Fact]
        public void PageSettingsStartEnabledAndLogEventArgsKeepWhatTheyAreGiven()
        {
            ContainerPageSettings settings = new ContainerPageSettings();
            // A new page starts with every button enabled and the Next button in its default
            // function.
            Assert.True(settings.EnableNextPageButton);
            Assert.True(settings.EnablePreviousPageButton);
            Assert.True(settings.EnableProceedToInstallationPageButton);
            Assert.True(settings.EnableCancelButton);
            Assert.Equal(EButtonFunction.Default, settings.ButtonNextFunction);

            ILogEventArgs plain = new LogEventArgs(ELogSeverity.Warning, "disk almost full");
            Assert.Equal(ELogSeverity.Warning, plain.LogSeverity);
            Assert.Equal("disk almost full", plain.Message);
            // Without an exception argument LoggedException is null; with one it is the very same
            // instance.
            Assert.Null(plain.LoggedException);

            Exception cause = new IOException("disk full");
            ILogEventArgs withException = new LogEventArgs(ELogSeverity.FatalError, "copy failed", cause);
            Assert.Equal(ELogSeverity.FatalError, withException.LogSeverity);
            Assert.Equal("copy failed", withException.Message);
            Assert.Same(cause, withException.LoggedException);
        }
    }
}
