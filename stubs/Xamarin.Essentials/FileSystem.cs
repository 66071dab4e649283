// Stand-in for Xamarin.Essentials (the served 1.8.1 throws on net10.0): the app's folders on this machine.
// AppDataDirectory is the folder named in TORRARIA_APP_DATA, else ~/.local/share/torraria; CacheDirectory is its "cache".
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory
        {
            get
            {
                var fromEnvironment = Environment.GetEnvironmentVariable("TORRARIA_APP_DATA");
                var folder = !string.IsNullOrEmpty(fromEnvironment)
                    ? fromEnvironment
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "torraria");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string CacheDirectory
        {
            get
            {
                var folder = Path.Combine(AppDataDirectory, "cache");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
