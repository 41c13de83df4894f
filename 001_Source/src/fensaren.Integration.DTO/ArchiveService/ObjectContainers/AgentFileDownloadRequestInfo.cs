/*
 * Request to download files. It lists the file system entries and whether delivery goes only to
 * the inbox. It can be compared with another request by its inherited fields, the inbox flag, file
 * group and file locations.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using fensaren.Integration.DTO.ArchiveService.Objects;

namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    [DataContract]
    public class AgentFileDownloadRequestInfo : AgentRequestInfo
    {
        #region Constructor

        public AgentFileDownloadRequestInfo()
        {
            FileSystems = new List<FileSystemRequestItem>();
            BToInboxOnly = false;
        }
        #endregion

        #region Properties

        [DataMember]
        public bool BToInboxOnly { get; set; }

        [DataMember]
        public List<FileSystemRequestItem> FileSystems { get; set; }

        #endregion

        #region Methods

        public override bool CompareByProp(object obj)
        {
            var baseResult = base.CompareByProp(obj);
            var compareObj = (AgentFileDownloadRequestInfo)obj;
            // A mismatch in the inbox flag makes the result false even when every location
            // matches.
            baseResult &= BToInboxOnly == compareObj.BToInboxOnly;
            baseResult &= FileSystems.Count == compareObj.FileSystems.Count && FileGroupId == compareObj.FileGroupId;

            foreach (var fileRequestItem in FileSystems)
            {
                // Each location here must appear in the other list; with equal counts and distinct
                // locations, this makes the two location sets the same.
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
