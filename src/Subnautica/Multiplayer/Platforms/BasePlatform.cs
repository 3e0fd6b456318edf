/*
 * Finds which installed game launcher to use. A static list holds one Steam and one EpicGame
 * instance, and each subclass supplies its own checks, paths, assembly update and launch. Callers
 * get an instance from GetPlatform and then use its instance methods.
 */
using System.Collections.Generic;
using System.Linq;

namespace Subnautica.Multiplayer.Platforms
{
    public abstract class BasePlatform
    {
        /// <summary>
        /// Список платформ
        /// </summary>
        private static List<BasePlatform> Platforms { 
            get; 
            set; 
        } = new List<BasePlatform>()
        {
            new Steam(),
            new EpicGame()
        };

        public abstract bool IsExistsPlatform();

        public abstract bool IsRunningPlatform();

        public abstract bool IsExistsGame();

        public abstract bool IsRunningGame();

        public abstract string GetGamePath();

        public abstract string GetAssemblyFilePath();

        public abstract string GetPlatformPath();

        /// <summary>
        /// Обновление библиотеки
        /// </summary>
        public abstract bool UpdateAssembly(); 

        /// <summary>
        /// Запуск игры
        /// </summary>
        public abstract bool StartGame();

        /// <summary>
        /// Поиск установленной платформы
        /// </summary>
        public static BasePlatform GetPlatform()
        {
            // Steam is tried before EpicGame, so if both find their launcher and the game, Steam
            // wins. Returns null when neither qualifies. Nothing is cached, so every call repeats
            // the registry and file checks.
            return Platforms.Where(q => q.IsExistsPlatform() && q.IsExistsGame()).FirstOrDefault(); 
        }

        public static bool IsRunningGameExists()
        {
            // Both subclasses look for the same process name, so this is true for any running
            // copy, whichever launcher started it.
            return Platforms.Where(q => q.IsRunningGame()).Any();
        }
    }
}
