/*
 * Shared constants, format strings and enumerations for the integration components, plus a
 * serializable fault payload. None of it carries logic: the format strings are patterns for
 * DateTime and enum ToString calls, and the nested structs group related string constants. The
 * enums supply numeric codes. Where no value is written, those codes follow C# implicit numbering,
 * so member order fixes each number. The fault class holds exception details as plain data
 * contract fields.
 */
using fensaren.JALVEVO.Integration.Core;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace fensaren.Integration.DTO
{
    public static class Common
    {
        /// <summary>
        /// These are public static fields rather than constants. Any code can reassign them at run
        /// time, and every later reader sees the new value. They also cannot be used in attribute
        /// arguments or switch case labels.
        /// </summary>
        public static string NewFileNameFormat = "yyyyMMddHHmmsss";
        /// <summary>
        /// "G" is the general enum format. A defined member renders as its name, and a value with
        /// no named member renders as its number.
        /// </summary>
        public static string ToEnumStringFormat = "G";
        public static string ReceiverString = "Receiver.";
        public static string YearMonthDateFormat = "yyyy-MM-dd";
        public static string YearMonthDateTimeFormat = "yyyy-MM-dd HH:mm";
        public static char CommaChar = ',';
        public static char CommaSemicolon = ';';

        public struct ComponentName
        {
            /// <summary>
            /// Each entry is a compile-time constant, so its text is copied into calling assemblies
            /// when they are built. Changing a value here reaches those callers only after they are
            /// rebuilt.
            /// </summary>
            public const string ConsoleApp = "fensaren.JALVEVO.Integration.ConsoleApp";
            public const string QueuePackageCreator = "fensaren.Integration.QueuePackageCreator";
            public const string Receiver = "fensaren.Integration.Receiver";
            public const string SiService = "fensaren.Integration.SIService";
            public const string SourceArchive = "fensaren.Integration.SourceArchive";

            public const string AgentWebService = "fensaren.Integration.AgentWebService";
            public const string AgentClientService = "fensaren.Integration.AgentClientService";
            public const string AlertService = "fensaren.Integration.AlertService";
            public const string ProcessQueueService = "fensaren.Integration.ProcessQueueServiceHost";
            public const string IntergrationReceiverProcess = "fensaren.Integration.ReceiverProcess";
            public const string ImportProcess = "fensaren.Integration.ImportProcess";
            public const string SftpService = "fensaren.Integration.SftpService";
            public const string ArchiveFileWatcherService = "fensaren.Integration.ArchiveFileWatcherService";
            public const string ImportStatusService = "fensaren.Integration.ImportStatusService";
            public const string EmailService = "fensaren.Integration.EmailService";
            /// <summary>
            /// Unlike the constants around it, ImportCore is a mutable static field. It cannot
            /// appear where a constant is required, and its value can change at run time.
            /// </summary>
            public static string ImportCore = "fensaren.Integration.Core";

        }

        /// <summary>
        /// Implicit values run 0 to 3 in declaration order: Info 0, Error 1, Debug 2, Warning 3.
        /// Comparing levels numerically follows this order and not any other ranking.
        /// </summary>
        public enum LogLevel
        {
            Info,
            Error,
            Debug,
            Warning
        }

        /// <summary>
        /// Each member is numbered implicitly from Default at 0. Inserting, removing or reordering
        /// a member shifts the number of every member after it. Any numeric value already stored or
        /// sent would then map to a different name.
        /// </summary>
        public enum LogEventType
        {
            Default,

            /*Common*/
            FileReceived,
            FileCollected,
            Importing,
            Imported,

            UploadingFile,
            AgentCallUploadFile,
            ErrorInUploadFile,
            CommunicationException,
            RegisterClientFailed,
            TimeoutException,
            SqlException,
            FileChanged,
            CannotUploadFile,
            ErrorHappened,
            SendingFilePart,
            EmptyFileSize,
            CannotDeleteUploadFile,
            AgentFilesConfigurationChanged,
            InitializingWatchers,
            FileUploaded,
            FileLocked,
            FileSystemWatcherInitFailed,
            RemovingWatchedFile,

            /*WebService*/
            GetData,
            DataArchived,
            ListFolder,
            DeleteFile,
            Error,

            /*Integration Core*/
            StartImport,
            LoadData,
            ImportCompleted,
            TransformingData,
            AcceptedRow,
            InsertData,
            JobCompleted,
            Exception,
            GetDataSuccess,
            ImportCoreLog,

            //Receiver log events
            DataArchiveFailed,
            GetDataEmpty,
            QueueInsert,
            QueueDelete,
            QueueUpdate,
            ProcessQueue,
            TaskScheduled,
            ReceiveInactive,
            LogFromConsoleApp,
            ZeroPostError,
            FileArchived,

            FileQueuedForImport,
            LoadInterfaceSettings,

            SliceInsert,
            GetFileFromArchived,
            ImportQueued,
            ImportOnDemand,
            ImportOnDemand_Import_Interface_Missing,
            ImportOnDemand_ReceiverMissing,
            ImportOnDemand_ReceiverPropertyNotUnique,
            ImportOnDemand_Requested,
            QueueAlertLog,
            GetDataRequest,
            Parameters,
            PassDataToCore,
            QueueInsertFailed,
            LoadDataSuccess,
            ProcessFile,
            ProcessFileFailed,

            FileUploadMatched,
            FileUploadNotMatched,

            ConnectingUser,
            UserDisconnected,
            ReceiverInactive,
            ImportInactive,
            ReceiverNotFound,
            Blacklisted,
            UserConnected,
            UserWhitelisted,
            FileUploadMatchedButInactive,
            TechHotelPicasso_IncorrectPropertyId,
            InvalidData,
            FileArchiveFailed,
            GetLoginSessionFailed,
            GetDataFailed,
            IncorrectSettingData,
            ImportEventFire,
            WatchFolder,
            InterfaceSettingDifferent,
            JALVEVOExportSendFile,
            IncorrectFile,

            /*Upload and import*/
            AgentReported,
            LoadSettingFromDB,
            FileDownloaded,

            /*Email Service*/
            EmailConnect,
            NewEmail,
            NewEmailIncorrectToAddress,
            EmailAttachmentProcessing,
            EmailToNotFound,

            LoadAndSetUpTablesException
        }

        public struct Roles
        {
            public const string Admin = "Admin";
            public const string User = "User";
            public const string Tech = "Tech";
        }

        public enum SettingLevel
        {
            All,
            Chain,
            Property
        }

        public enum TriggerType
        {
            /// <summary>
            /// Numbering starts at 1, giving Daily 1, Weekly 2 and Timely 3. As a result
            /// default(TriggerType), which is 0, matches no named member.
            /// </summary>
            Daily = 1,
            Weekly,
            Timely
        }

        public enum ReceiverType
        {
            /// <summary>
            /// The explicit start at 10 yields ODBC 10, WebService 11, FTP 12 and JALVEVOExport 13.
            /// </summary>
            ODBC = 10,
            WebService,
            FTP,
            JALVEVOExport
        }

        public struct FileExtensions
        {
            public const string Zip = ".zip";
        }

        public enum StreamTypeEnum
        {
            PlainText,
            Excel,
            Xml,
            Custom
        }

        public enum ProcessQueueStatus
        {
            /// <summary>
            /// Pending is 1, Running 2 and Complete 3, so a zero value is not a named status.
            /// </summary>
            Pending = 1,
            Running,
            Complete
        }

        public enum AlertChannel
        {
            Email,
            SMS
        }

        public enum LogSentFrom
        {
            Default,
            AgentFromClient,
            WebService,
            ODBC
        }

        /// <summary>
        /// Implicit values are 0 to 2. The trailing comma after AlertProcess adds no member.
        /// </summary>
        public enum Processes
        {
            ReceiverProcess,
            ImportProcess,
            AlertProcess,
        }

        public enum InstructionStatus
        {
            /// <summary>
            /// This is the only member, fixed at 3. Any other number cast to this type has no name
            /// and formats as its digits.
            /// </summary>
            Complete = 3
        }
    }

    /// <summary>
    /// Exception details are held as public fields. Each is marked DataMember, so a data contract
    /// serializer includes it. The inner exception is kept as a full System.Exception object, not
    /// as text.
    /// </summary>
    [DataContract]
    public class CustomFaultException
    {
        [DataMember]
        public string Title;
        [DataMember]
        public string ExceptionMessage;
        [DataMember]
        public System.Exception InnerException;
        [DataMember]
        public string StackTrace;
    }
}
