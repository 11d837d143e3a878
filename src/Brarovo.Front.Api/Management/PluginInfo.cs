using System;

using Brarovo.Front.Api.Attributes.JetBrains;

namespace Brarovo.Front.Api.Management
{
    /// <summary>
    /// Информация о плагине
    /// </summary>
    [Serializable]
    [PublicAPI]
    internal sealed class PluginInfo
    {
        /// <summary>
        /// Имя плагина
        /// </summary>
        [NotNull, PublicAPI]
        public string Name { get; }

        /// <summary>
        /// Имя файла плагина
        /// </summary>
        [NotNull, PublicAPI]
        public string FileName { get; }

        /// <summary>
        /// Версия API, которая используется плагином
        /// </summary>
        [NotNull, PublicAPI]
        public string ApiVersion { get; }

        /// <summary>
        /// Id модуля, если плагин является "модулем".
        /// </summary>
        [PublicAPI]
        public int? ModuleId { get; }

        /// <summary>
        /// Путь к каталогу, в котором хранят свои настройки плагины.
        /// </summary>
        [NotNull, PublicAPI]
        public string ConfigsFolderPath { get; }

        /// <summary>
        /// Путь к каталогу, в котором плагины хранят свои данные.
        /// </summary>
        [NotNull, PublicAPI]
        public string DataStorageFolderPath { get; }

        /// <summary>
        /// Путь к каталогу, в котором плагины хранят свои резервные копии.
        /// </summary>
        [NotNull, PublicAPI]
        public string BackupFolderPath { get; }

        public PluginInfo(
            [NotNull] string name,
            [NotNull] string fileName,
            [NotNull] string apiVersion,
            int? moduleId,
            [NotNull] string configsFolderPath,
            [NotNull] string dataStorageFolderPath,
            [NotNull] string backupFolderPath)
        {
            Name = name;
            FileName = fileName;
            ApiVersion = apiVersion;
            ModuleId = moduleId;
            ConfigsFolderPath = configsFolderPath;
            DataStorageFolderPath = dataStorageFolderPath;
            BackupFolderPath = backupFolderPath;
        }
    }
}
