using System;
using System.IO;

namespace Qualeria.Utilities
{
    public static class FileUtils
    {
        public static string GetTemporaryFolder() => Path.GetTempPath();

        /// <summary>
        /// Writes the exception and where it came from to standard error.
        /// </summary>
        public static void LogError(Exception exception, string source)
        {
            Console.Error.WriteLine($"{source}: {exception}");
        }
    }
}
