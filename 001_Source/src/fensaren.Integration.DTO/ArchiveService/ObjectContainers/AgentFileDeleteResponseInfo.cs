/*
 * Response to a file delete request; it adds nothing to its base response type.
 */
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    [DataContract]
    public class AgentFileDeleteResponseInfo : AgentResponseInfo
    {
    }
}
