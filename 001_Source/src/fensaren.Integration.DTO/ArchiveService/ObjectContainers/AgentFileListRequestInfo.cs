/*
 * Agent request that also carries a file location, which takes part in the property-based
 * comparison.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    #endregion

    [DataContract]
    public class AgentFileListRequestInfo : AgentRequestInfo
    {
        #region Constructors and Destructors

        public AgentFileListRequestInfo()
        {
            // Starts as an empty string rather than null.
            this.FileLocation = string.Empty;
        }

        #endregion

        #region Properties

        [DataMember]
        public string FileLocation { get; set; }

        #endregion

        #region Methods

        public override bool CompareByProp(object obj)
        {
            // The non-short-circuit & runs the FileLocation check even when the base checks fail.
            // obj must be an AgentFileListRequestInfo, or the cast throws.
            return base.CompareByProp(obj) & this.FileLocation == ((AgentFileListRequestInfo)obj).FileLocation;
        }

        #endregion
    }
}
