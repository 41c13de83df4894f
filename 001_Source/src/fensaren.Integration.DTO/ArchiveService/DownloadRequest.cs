/*
 * WCF message contract that carries a folder and a session id as SOAP headers the receiver must
 * process.
 */
using System.ServiceModel;

namespace fensaren.Integration.DTO.ArchiveService
{
    [MessageContract]
    public class DownloadRequest
    {
        [MessageHeader(MustUnderstand = true)]
        public string Folder { get; set; }
        [MessageHeader(MustUnderstand = true)]
        public string SessionId { get; set; }
    }
}
