/*
 * Contract for packing a file list, or one file or directory, into a zip, with optional password,
 * overwrite and level.
 */
using System.Collections.Generic;

namespace bootstrapper.updater
{
    public interface IZip
    {
        void Compress(List<string> list, string targetFileName, string password = null, bool overwrite = true, int level = 9);
        void Compress(string fileOrDir, string targetFileName, string password = null, bool overwrite = true, int level = 9);
    }
}
