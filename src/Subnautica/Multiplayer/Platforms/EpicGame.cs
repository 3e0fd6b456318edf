/*
 * Finds an Epic Games Launcher data folder through the registry, scans its manifest files for the
 * game executable, copies a replacement Assembly-CSharp.dll into the game's Managed folder and
 * launches through the launcher's URI handler. GetMainPath is the root: GetPlatformPath and
 * GetGamePath build on it, and GetAssemblyFilePath, UpdateAssembly and StartGame build on
 * GetGamePath. Each call therefore rereads the registry and rescans the manifests. Lookup failures
 * are logged and returned as null or false, but exceptions from File.Copy or Process.Start are not
 * caught here.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Subnautica.API.Features;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Subnautica.Multiplayer.Platforms
{
    public class EpicGame : BasePlatform
    {
        /// <summary>
        /// Идентификатор игры
        /// </summary>
        private string GameId {
            get;
            set;
        } = "Foxglove";

        /// <summary>
        /// Запуск игры
        /// </summary>
        public override bool StartGame()
        {
            string GamePath = GetGamePath();
            if (string.IsNullOrEmpty(GamePath))
            {
                return false;
            }
            // GetGamePath only gates the launch. The launch goes through the launcher URI with
            // GameId, so it depends on that URI scheme being registered. True means the request
            // was handed off, not that the game is running.
            Process.Start($@"com.epicgames.launcher://apps/{GameId}?action=launch&silent=true");
            return true;
        }

        /// <summary>
        /// Обновление библиотеки
        /// </summary>
        public override bool UpdateAssembly()
        {
            string AssemblyPath = GetAssemblyFilePath();
            if (string.IsNullOrEmpty(AssemblyPath))
            {
                return false;
            }

            string CoreAssemblyPath = Paths.GetLauncherGameCorePath("Assembly-CSharp.dll");

            FileInfo AssemblyFileInfo = new FileInfo(AssemblyPath);
            FileInfo CoreAssemblyFileInfo = new FileInfo(CoreAssemblyPath);
            if (AssemblyFileInfo.Exists)
            {
                // Equal length counts as up to date. Contents are not compared, so a different
                // file of the same size is left in place.
                if (CoreAssemblyFileInfo.Exists && AssemblyFileInfo.Length == CoreAssemblyFileInfo.Length)
                {
                    return true;
                }
                else if (CoreAssemblyFileInfo.Exists)
                {
                    // The third argument, true, lets the copy overwrite the existing game
                    // assembly.
                    File.Copy(CoreAssemblyPath, AssemblyPath, true);
                    return true;
                }
            }
            else if (CoreAssemblyFileInfo.Exists)
            {
                File.Copy(CoreAssemblyPath, AssemblyPath, true);
                return true;
            }

            // Reached only when the source file from GetLauncherGameCorePath is missing, whether
            // or not the target exists.
            return false;
        }

        /// <summary>
        /// Получение пути до оригинальной библиотеки игры
        /// </summary>
        public override string GetAssemblyFilePath()
        {
            string GamePath = GetGamePath();
            if (string.IsNullOrEmpty(GamePath))
            {
                return null;
            }

            // Removing the exe name leaves the install folder with its trailing separator, e.g.
            // D:\Apps\Game\SubnauticaZero.exe becomes D:\Apps\Game\, and the Managed path is
            // appended to that.
            GamePath = GamePath.Replace("SubnauticaZero.exe", "");
            return $@"{GamePath}SubnauticaZero_Data{Paths.DS}Managed{Paths.DS}Assembly-CSharp.dll";
        }

        /// <summary>
        /// Проверка установлена ли игра
        /// </summary>
        public override bool IsExistsGame()
        {
            // Runs the full manifest scan, which logs an error when the launcher folder is not
            // found.
            return GetGamePath() != null;
        }

        /// <summary>
        /// Получение пути до игры
        /// </summary>
        public override string GetGamePath()
        {
            string MainPath = GetMainPath();
            if (string.IsNullOrEmpty(MainPath))
            {
                Log.Error("EpicGame -> GetGamePath -> NULL");
                return null;
            }

            // Manifests lives directly inside the folder from AppDataPath. If that folder is
            // missing, the method falls through to null.
            string ManifestsPath = Path.Combine(MainPath, "Manifests");
            if (Directory.Exists(ManifestsPath))
            {
                foreach (string Item in Directory.GetFiles(ManifestsPath))
                {
                    // This is a substring test on the full path, not an extension check, so
                    // ".item" anywhere in the path passes.
                    if (Item.IndexOf(".item") == -1)
                    {
                        continue;
                    }

                    try
                    {
                        // A malformed file, or a missing LaunchExecutable or InstallLocation
                        // property, throws here or below. The catch logs it and the scan moves on
                        // to the next file.
                        dynamic Json = JsonConvert.DeserializeObject(File.ReadAllText(Item));
                        if (Json == null)
                        {
                            Log.Error($"EpicGame -> GetGamePath -> JsonConvert -> NULL");
                            continue;
                        }

                        // Manifests for other apps are skipped by an exact, case-sensitive match
                        // on the executable name.
                        if (Json.LaunchExecutable.ToString() != "SubnauticaZero.exe")
                        {
                            continue;
                        }

                        // The first manifest whose install folder really contains the exe wins.
                        // The order is whatever Directory.GetFiles returns.
                        string GamePath = Path.Combine(Json.InstallLocation.ToString(), "SubnauticaZero.exe");
                        if (File.Exists(GamePath))
                        {
                            return GamePath;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"EpicGame -> GetGamePath -> Exception: {ex}");
                    }
                }
            }

            // Null when there is no Manifests folder, no matching manifest, or the exe is missing
            // from every matching install folder.
            return null;
        }

        /// <summary>
        /// Проверка установлен ли лаунчер
        /// </summary>
        public override bool IsExistsPlatform()
        {
            return GetPlatformPath() != null;
        }

        /// <summary>
        /// Проверка запущена ли игра
        /// </summary>
        public override bool IsRunningGame()
        {
            // Same process-name check as Steam, so it is true even if the game was started through
            // Steam.
            return Process.GetProcessesByName("SubnauticaZero").Length != 0;
        }

        /// <summary>
        /// Проверка запущен ли лаунчер
        /// </summary>
        public override bool IsRunningPlatform()
        {
            return Process.GetProcessesByName("EpicGamesLauncher").Length != 0;
        }

        /// <summary>
        /// Получение пути до лаунчера
        /// </summary>
        public override string GetPlatformPath()
        {
            string MainPath = GetMainPath();
            if (string.IsNullOrEmpty(MainPath))
            {
                Log.Error("EpicGame -> GetPlatformPath -> NULL");
                return null;
            }

            // The launcher counts as installed only if Launcher.manifest exists in the data
            // folder. The folder itself, not an executable, is returned.
            if (!File.Exists(Path.Combine(MainPath, "Launcher.manifest")))
            {
                Log.Error("EpicGame -> GetPlatformPath -> Launcher.manifest -> NOT EXISTS");
                return null;
            }

            return MainPath;
        }

        /// <summary>
        /// Получение пути до лаунчера
        /// </summary>
        private string GetMainPath()
        {
            // The Wow6432Node key is tried first, then the native one. The first key with an
            // AppDataPath value wins, trimmed of surrounding whitespace. The using declaration
            // disposes each key at the end of its loop pass.
            List<string> KeyPaths = new List<string>()
            {
                @"SOFTWARE\Wow6432Node\Epic Games\EpicGamesLauncher",
                @"SOFTWARE\Epic Games\EpicGamesLauncher"
            };

            foreach (string KeyPath in KeyPaths)
            {
                using RegistryKey Key = Registry.LocalMachine.OpenSubKey(KeyPath);
                if (Key != null)
                {
                    object InstallPath = Key.GetValue("AppDataPath");
                    if (InstallPath != null)
                    {
                        return InstallPath.ToString().Trim();
                    }
                }
            }

            return null;
        }
    }
}
