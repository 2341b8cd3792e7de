/*
 * Contract for extracting a zip archive, with optional target directory and password.
 */
namespace bootstrapper.updater
{
    public interface IUnZip
    {
        string UnZipFile(string zipFilePath, string unZipDir = null, string password = null);
    }
}
