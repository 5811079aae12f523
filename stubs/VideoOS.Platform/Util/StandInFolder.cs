// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: the folder on disk where the
// stand-in keeps its state, so that what one host process saves another one reads.
using System;
using System.IO;
using Newtonsoft.Json;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// The stand-in's state folder: the environment variable VMS_STANDIN_DIR, or ~/.vms-standin when it is not set.
    /// It is read on every access, so a test may point it at a fresh folder before it touches the stand-in.
    /// </summary>
    public static class StandInFolder
    {
        internal const string EnvironmentVariable = "VMS_STANDIN_DIR";

        internal static string Location
        {
            get
            {
                var folder = System.Environment.GetEnvironmentVariable(EnvironmentVariable);
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".vms-standin")
                    : folder;
            }
        }

        /// <summary>
        /// Full path of a file in the folder, e.g. File("items", id.ToString()).
        /// </summary>
        internal static string File(params string[] parts)
        {
            var path = Location;
            foreach (var part in parts)
            {
                path = Path.Combine(path, part);
            }
            return path;
        }

        /// <summary>
        /// Reads a JSON file of the folder; a missing file gives null.
        /// </summary>
        internal static T Read<T>(string path) where T : class
        {
            return System.IO.File.Exists(path) ? JsonConvert.DeserializeObject<T>(System.IO.File.ReadAllText(path)) : null;
        }

        internal static void Write(string path, object value)
        {
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
