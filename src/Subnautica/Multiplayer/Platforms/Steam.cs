/*
 * Treats Steam as installed when the folder named in the registry holds both steamclient.dll and
 * steam.exe. The game, though, is expected next to the running program: its path is the app's base
 * directory plus the exe name. GetAssemblyFilePath, UpdateAssembly and StartGame all derive from
 * that fixed path, and launching starts the exe directly rather than through Steam. Whether Steam
 * is running is read from the current user's registry.
 */
using Microsoft.Win32;
using Subnautica.API.Features;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Subnautica.Multiplayer.Platforms
{
    public class Steam : BasePlatform
    { 
        /// <summary>
        /// Steam ApiId игры
        /// </summary>
        private int GameId
        { 
            get; 
            set; 
        } = 848450;

        /// <summary>
        /// Проверка установлен ли лаунчер
        /// </summary>
        public override bool IsExistsPlatform()
        {
            // Non-null only when steamclient.dll and steam.exe are both present in the registry's
            // InstallPath.
            return GetPlatformPath() != null;
        }

        /// <summary>
        /// Проверка установлена ли игра
        /// </summary>
        public override bool IsExistsGame()
        {
            // GetGamePath never returns null, so the executable itself must be there.
            return File.Exists(GetGamePath());
        }

        /// <summary>
        /// Проверка запущен ли лаунчер
        /// </summary>
        public override bool IsRunningPlatform()
        {
            // Registry.GetValue gives null when the key is absent and the "" default when the
            // value is absent. Both cases, like the value 0, are treated as not running.
            object RegistryValue = Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Valve\Steam\ActiveProcess", "ActiveUser", "");
            if (RegistryValue == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(RegistryValue.ToString()))
            {
                return false;
            }

            return RegistryValue.ToString() != "0";
        }

        /// <summary>
        /// Проверка запущена ли игра
        /// </summary>
        public override bool IsRunningGame()
        {
            // Matches any running copy of the game, including one started by the Epic launcher.
            return Process.GetProcessesByName("SubnauticaZero").Length != 0;
        }

        /// <summary>
        /// Получение пути до лаунчера
        /// </summary>
        public override string GetPlatformPath()
        {
            string MainPath = GetMainPath();
            if (string.IsNullOrEmpty(MainPath))
            {
                return null;
            }

            // Returns the full steam.exe path, whereas EpicGame returns a folder.
            if (!File.Exists(Path.Combine(MainPath, "steamclient.dll")))
            {
                return null;
            }

            string ExecutablePath = Path.Combine(MainPath, "steam.exe");
            if (!File.Exists(ExecutablePath))
            {
                return null;
            }

            return ExecutablePath;
        }

        /// <summary>
        /// Получение пути до игры
        /// </summary>
        public override string GetGamePath()
        {
            // AppContext.BaseDirectory ends with a separator, so plain concatenation works, e.g.
            // base D:\Apps\Game\ gives D:\Apps\Game\SubnauticaZero.exe.
            return $@"{System.AppContext.BaseDirectory}SubnauticaZero.exe";
        }

        /// <summary>
        /// Запуск игры
        /// </summary>
        public override bool StartGame()
        {
            string GamePath = GetGamePath();
            if (string.IsNullOrEmpty(GamePath))
                return false;

            // Started by path, with no Steam involvement. True is returned once Process.Start
            // returns.
            Process.Start(GamePath);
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

            FileInfo CoreAssemblyFileInfo = new FileInfo(CoreAssemblyPath);
            // There is no size comparison, unlike EpicGame: whenever the source exists it
            // overwrites the target, even if the two are identical.
            if (CoreAssemblyFileInfo.Exists)
            {
                File.Copy(CoreAssemblyPath, AssemblyPath, true);
                return true;
            }

            // False only when the source file is missing.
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

            // Same derivation as in EpicGame: removing the exe name leaves the base directory, and
            // the Managed path is added to it.
            GamePath = GamePath.Replace("SubnauticaZero.exe", "");
            return $@"{GamePath}SubnauticaZero_Data{Paths.DS}Managed{Paths.DS}Assembly-CSharp.dll";
        }

        /// <summary>
        /// Получение пути до лаунчера
        /// </summary>
        private string GetMainPath()
        {
            // The native key is tried first, then Wow6432Node, the reverse of EpicGame's order.
            // The first InstallPath value found is returned trimmed.
            List<string> KeyPaths = new List<string>()
            {
                @"SOFTWARE\Valve\Steam",
                @"SOFTWARE\Wow6432Node\Valve\Steam"
            };

            foreach (string KeyPath in KeyPaths)
            {
                using RegistryKey Key = Registry.LocalMachine.OpenSubKey(KeyPath);
                if (Key != null)
                {
                    object InstallPath = Key.GetValue("InstallPath");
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
