/*
 * Resolves failed assembly loads by serving libraries embedded as manifest resources of this
 * assembly. Attach adds ResolveAssembly to the current AppDomain only once. Each request is first
 * matched against assemblies that are already loaded. Otherwise its resource is looked up in the
 * name tables filled by the static constructor, inflated when the resource name ends in
 * .compressed, and loaded from bytes, together with symbols when a symbol resource is listed.
 * Names that find nothing are kept in a lock-guarded cache, so later requests for them return null
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;

#pragma warning disable 1591
namespace Costura
{
    internal static class AssemblyLoader
    {
        /// <summary>
        /// Guards nullCache, since AssemblyResolve can be raised on several threads at once.
        /// </summary>
        static object nullCacheLock = new object();
        /// <summary>
        /// Full requested names that matched no embedded resource; only the keys are read, and the
        /// value is always true.
        /// </summary>
        static Dictionary<string, bool> nullCache = new Dictionary<string, bool>();
        /// <summary>
        /// Lower-case simple name to resource name of the compressed assembly; symbolNames uses the
        /// same keys, for the entries that also carry a pdb.
        /// </summary>
        static Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
        static Dictionary<string, string> symbolNames = new Dictionary<string, string>();
        /// <summary>
        /// Zero until Attach runs; it is swapped to 1 atomically, so the handler is added only
        /// once.
        /// </summary>
        static int isAttached;

        static AssemblyLoader()
        {
            assemblyNames.Add("discordrpc", "costura.discordrpc.dll.compressed");
            symbolNames.Add("discordrpc", "costura.discordrpc.pdb.compressed");
            assemblyNames.Add("gameloop.vdf", "costura.gameloop.vdf.dll.compressed");
            assemblyNames.Add("materialskin", "costura.materialskin.dll.compressed");
            assemblyNames.Add("newtonsoft.json", "costura.newtonsoft.json.dll.compressed");
            assemblyNames.Add("subnautica.api", "costura.subnautica.api.dll.compressed");
            symbolNames.Add("subnautica.api", "costura.subnautica.api.pdb.compressed");
        }

        public static void Attach()
        {
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }

            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }


        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            // A name already cached as unresolvable is refused before the loaded-assembly scan and
            // the resource reads.
            lock (nullCacheLock)
            {
                if (nullCache.ContainsKey(e.Name))
                {
                    return null;
                }
            }

            var name = new AssemblyName(e.Name);

            // Matching uses name and culture only, ignoring version, so an already-loaded copy is
            // returned instead of the embedded one.
            var existingAssembly = ReadExistingAssembly(name);
            if (existingAssembly != null)
            {
                return existingAssembly;
            }

            var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, name);
            if (assembly == null)
            {
                lock (nullCacheLock)
                {
                    // The cache key is the full display name, so a request that differs only in
                    // version or public key token is looked up again.
                    nullCache[e.Name] = true;
                }

                // Retargetable references go to the runtime's normal loader as a last try; if that
                // load raises this event again, the cache entry written above makes the nested
                // call return null.
                if ((name.Flags & AssemblyNameFlags.Retargetable) != 0)
                {
                    assembly = Assembly.Load(name);
                }
            }

            return assembly;
        }



        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var loadedAssembly in loadedAssemblies)
            {
                var assemblyName = loadedAssembly.GetName();
                // For example, a request for Newtonsoft.Json with a neutral culture matches any
                // loaded Newtonsoft.Json with a neutral culture, whatever its version.
                if (String.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) &&
                    String.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return loadedAssembly;
                }
            }

            return null;
        }

        static string CultureToString(CultureInfo culture)
        {
            // A null culture maps to the same text as the invariant culture's Name, so a missing
            // culture and a neutral one compare equal.
            if (culture == null) return "";
            return culture.Name;
        }

        static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            // Keys are lower-case. A satellite request for MaterialSkin with culture de-DE becomes
            // de-DE.materialskin, which has no entry in these tables, so it gets null.
            var resourceName = requestedAssemblyName.Name.ToLowerInvariant();
            if (requestedAssemblyName.CultureInfo != null && !String.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                resourceName = requestedAssemblyName.CultureInfo.Name + "." + resourceName;
            }
            byte[] assemblyData;
            using (var stream = LoadStream(assemblyNames, resourceName))
            {
                // Without an assembly resource the symbol table is not consulted.
                if (stream == null) return null;
                assemblyData = ReadStream(stream);
            }
            using (var stream = LoadStream(symbolNames, resourceName))
            {
                if (stream != null)
                {
                    var symbolData = ReadStream(stream);
                    // Loading the symbol bytes along with the assembly gives stack traces from the
                    // embedded library file and line information.
                    return Assembly.Load(assemblyData, symbolData);
                }
            }

            return Assembly.Load(assemblyData);
        }

        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }

            return null;
        }

        static byte[] ReadStream(Stream stream)
        {
            // Sizes the buffer from Length, so the stream must report its length; the MemoryStream
            // from the decompress path does.
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }
        static Stream LoadStream(string fullName)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            // A compressed resource is inflated fully into memory, giving the caller a seekable
            // stream at position 0. The deflate and resource streams are closed here, and the
            // MemoryStream is disposed by the caller's using.
            if (fullName.EndsWith(".compressed"))
            {
                using (var stream = executingAssembly.GetManifestResourceStream(fullName))
                using (var compressStream = new DeflateStream(stream, CompressionMode.Decompress))
                {
                    var assemblyData = new MemoryStream();
                    CopyTo(compressStream, assemblyData);
                    assemblyData.Position = 0;
                    return assemblyData;
                }
            }

            return executingAssembly.GetManifestResourceStream(fullName);
        }

        static void CopyTo(Stream source, Stream destination)
        {
            // Reads 81920 bytes at a time, the same buffer size Stream.CopyTo uses by default.
            var buffer = new byte[81920];
            int read;

            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
                destination.Write(buffer, 0, read);
        }
    }
}
#pragma warning restore 1591
