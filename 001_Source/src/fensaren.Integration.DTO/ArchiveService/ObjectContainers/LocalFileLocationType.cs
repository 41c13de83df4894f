/*
 * Serializable set of local location kinds, ranging from named folders to absolute and relative
 * paths, with Unknown as the zero default.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    using System.Runtime.Serialization;

    [DataContract]
    public enum LocalFileLocationType
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        InboxFolder,

        [EnumMember]
        CopiedFolder,

        [EnumMember]
        CopiedFolderDate,

        [EnumMember]
        DDCollectorFolder,
        [EnumMember]
        AbsolutePath,
        [EnumMember]
        RelativePath
    }
}
