// Part of the library stand-ins (stubs/FlickrNet, stubs/Facebook, stubs/PhotobucketNet, stubs/GoogleApis), compiled
// into each: the store's rules they share with the stand-in server (stubs/StandinServer/CloudStore.cs).
using System;
using System.IO;
using System.Linq;

namespace StandinStore
{
    internal static class StoreFiles
    {
        // Each upload is an item of its own: a name already taken gets " (1)", " (2)" ... before its extension.
        internal static string FreeName(string name, Func<string, bool> taken)
        {
            string free = name;
            for (int i = 1; taken(free); i++)
            {
                free = Path.GetFileNameWithoutExtension(name) + " (" + i + ")" + Path.GetExtension(name);
            }

            return free;
        }

        // The address at which the stand-in server serves a stored file:
        // http://cloud.standin.example/<service>/<user>/<album>/original/<file>.
        internal static string Url(string file)
        {
            string root = Path.GetFullPath(Environment.GetEnvironmentVariable("DRAVOTIA_CLOUD")).TrimEnd('/');
            string[] parts = Path.GetFullPath(file).Substring(root.Length + 1).Split('/');
            parts = parts.Take(parts.Length - 1).Concat(new[] { "original", parts.Last() }).ToArray();
            return "http://cloud.standin.example/" + string.Join("/", parts.Select(Uri.EscapeDataString));
        }
    }
}
