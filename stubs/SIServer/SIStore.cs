// Stand-in for the integration (SI) services, which are not part of Back end: see SIServerHost.cs.
namespace SIServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using fensaren.Integration.DTO.ArchiveService.Objects;
    using fensaren.Integration.DTO.ImportStatus;
    using fensaren.Integration.DTO.Imports.InterfaceOptionSet;
    using fensaren.Integration.DTO.Logs;
    using fensaren.Integration.DTO.MessageQueue;
    using fensaren.Integration.DTO.Settings;
    using fensaren.Integration.DTO.TaskSchedule;
    using InterfaceSettings = fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.Settings;

    /// <summary>
    /// What the SI services share: the lists they keep in memory and the folder they work on.
    /// </summary>
    public class SIStore
    {
        public readonly object Lock = new object();
        public readonly List<LogModel> Logs = new List<LogModel>();
        public readonly List<ProcessQueue> Queue = new List<ProcessQueue>();
        public readonly List<ImportStatusInformation> Statuses = new List<ImportStatusInformation>();
        public readonly List<TaskInfo> Tasks = new List<TaskInfo>();

        public SIStore(string folder)
        {
            Folder = Path.GetFullPath(folder);
        }

        public string Folder { get; private set; }

        public InterfaceSettings InterfaceSettings
        {
            get { return Read<InterfaceSettings>("settings.xml") ?? new InterfaceSettings { Interfaces = new List<fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.Interface>() }; }
        }

        public List<Property> Properties
        {
            get { return Read<List<Property>>("properties.xml") ?? new List<Property>(); }
        }

        public List<ImportStatusType> StatusTypes
        {
            get { return Read<List<ImportStatusType>>("statustypes.xml") ?? new List<ImportStatusType>(); }
        }

        public InterfaceOptionSetSettingList OptionSets
        {
            get { return Read<InterfaceOptionSetSettingList>("optionsets.xml") ?? new InterfaceOptionSetSettingList { InterfaceOptionSetSettings = new List<InterfaceOptionSetSetting>() }; }
        }

        /// <summary>
        /// Queues a process and returns its session id.
        /// </summary>
        public string Enqueue(string processName, string processData)
        {
            var item = new ProcessQueue { ProcessName = processName, ProcessData = processData, SessionId = Guid.NewGuid(), Priority = 1 };
            InsertProcessQueue(item);
            return item.SessionId.ToString();
        }

        public int InsertProcessQueue(ProcessQueue item)
        {
            lock (Lock)
            {
                item.QueueId = Queue.Count == 0 ? 1 : Queue.Max(p => p.QueueId) + 1;
                item.Status = "Queued";
                item.Queued = DateTime.Now;
                Queue.Add(item);
                return item.QueueId;
            }
        }

        /// <summary>
        /// A path below folder/files (the files of the file services): relative to it, or absolute below it.
        /// </summary>
        public string FilePath(params string[] parts)
        {
            var root = Path.Combine(Folder, "files");
            var path = Path.GetFullPath(Path.Combine(new[] { root }.Concat(parts.Where(p => !string.IsNullOrEmpty(p)).Select(p => p.TrimStart('/', '\\'))).ToArray()));
            if (!path.StartsWith(root))
            {
                throw new ArgumentException("The path is outside the files of the server: " + string.Join("/", parts));
            }
            return path;
        }

        public static FileInfoItem FileItem(FileInfo file, bool withContent)
        {
            return new FileInfoItem
            {
                FullName = file.FullName,
                Name = file.Name,
                Exists = file.Exists,
                FileSize = file.Exists ? file.Length : 0,
                CreatedDate = file.Exists ? file.CreationTime : DateTime.MinValue,
                ModifiedDate = file.Exists ? file.LastWriteTime : DateTime.MinValue,
                LineDataType = LineDataType.File,
                FileContent = withContent && file.Exists ? File.ReadAllBytes(file.FullName) : null
            };
        }

        /// <summary>
        /// Whether a value passes a search filter: an empty filter passes every value.
        /// </summary>
        public static bool Matches(string wanted, string value)
        {
            return string.IsNullOrEmpty(wanted) || wanted == value;
        }

        public static void Print(string service, string text)
        {
            Console.WriteLine("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, service, text);
        }

        private T Read<T>(string fileName) where T : class
        {
            var path = Path.Combine(Folder, fileName);
            if (!File.Exists(path))
            {
                return null;
            }
            using (var stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
