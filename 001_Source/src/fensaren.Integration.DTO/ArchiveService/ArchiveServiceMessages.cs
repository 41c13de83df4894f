/*
 * Message contracts for streamed archive transfer. An upload sends its file name and identifying
 * values as headers, with the file itself as a stream body, and gets back a success flag. A
 * download returns only a stream.
 */
using System.IO;
using System.ServiceModel;

namespace fensaren.Integration.DTO.ArchiveService
{
    [MessageContract]
    public class UploadRequest
    {
        /// <summary>
        /// MustUnderstand makes a receiver that does not process this header reject the whole
        /// message.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string FileName { get; set; }

        [MessageHeader(MustUnderstand = true)]
        public string PropertyId { get; set; }

        [MessageHeader(MustUnderstand = true)]
        public string InterfaceName { get; set; }

        [MessageHeader(MustUnderstand = true)]
        public string SessionId { get; set; }

        /// <summary>
        /// WCF streaming needs the Stream to be the only body member, which is why every other
        /// upload value travels as a header.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream Stream { get; set; }
    }

    [MessageContract]
    public class UploadResponse
    {
        [MessageBodyMember(Order = 1)]
        public bool UploadSucceeded { get; set; }
    }

    [MessageContract]
    public class DownloadResponse
    {
        [MessageBodyMember(Order = 1)]
        public Stream Stream { get; set; }
    }
}
