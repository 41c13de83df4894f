/*
 * Serializable response type that inherits every member of AgentResponseInfo and adds none.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    #endregion

    [DataContract]
    public class AgentFileListResponseInfo : AgentResponseInfo
    {
    }
}
