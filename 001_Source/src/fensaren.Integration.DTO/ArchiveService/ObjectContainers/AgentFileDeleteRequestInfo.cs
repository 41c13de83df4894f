/*
 * Request to delete files: it lists the file system entries to remove and can be compared with
 * another request by its inherited fields, file group and file locations.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using fensaren.Integration.DTO.ArchiveService.Objects;

namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    [DataContract]
    public class AgentFileDeleteRequestInfo : AgentRequestInfo
    {
        #region Constructor

        public AgentFileDeleteRequestInfo()
        {
            FileSystems = new List<FileSystemRequestItem>();
        }
        #endregion

        #region Properties

        [DataMember]
        public List<FileSystemRequestItem> FileSystems { get; set; }

        #endregion

        #region Methods

        public override bool CompareByProp(object obj)
        {
            var baseResult = base.CompareByProp(obj);
            // The explicit cast throws InvalidCastException when obj is some other type.
            var compareObj = (AgentFileDeleteRequestInfo)obj;

            // Starting from the base result, &= keeps a false value false; the two lists must also
            // have the same length and the same FileGroupId.
            baseResult &= FileSystems.Count == compareObj.FileSystems.Count && FileGroupId == compareObj.FileGroupId;

            foreach (var fileRequestItem in FileSystems)
            {
                // Order is ignored: [A, B] against [B, A] passes, because each location here is
                // found somewhere in the other list.
                if (compareObj.FileSystems.FirstOrDefault(f => f.FileLocation == fileRequestItem.FileLocation) == null)
                {
                    baseResult = false;
                    break;
                }
            }

            return baseResult;
        }

        #endregion
    }
}
