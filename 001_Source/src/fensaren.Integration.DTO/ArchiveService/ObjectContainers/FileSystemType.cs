/*
 * Serializable kind of file system entry, with Unknown as the zero default.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    using System.Runtime.Serialization;

    [DataContract]
    public enum FileSystemType
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Folder,

        [EnumMember]
        File
    }
}
