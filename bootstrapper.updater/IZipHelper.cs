/*
 * Combines the compress and unzip contracts into one interface, which ZipHelper implements.
 */
namespace bootstrapper.updater
{
    public interface IZipHelper : IZip, IUnZip
    {
    }
}
