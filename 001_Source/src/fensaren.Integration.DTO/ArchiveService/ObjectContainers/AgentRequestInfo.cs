/*
 * Request sent toward an agent, carrying hotel identity from the base class, a file group id, a
 * page id and a list of instruction requests. Comparison by properties builds on the base hotel
 * check.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class AgentRequestInfo : BaseRequestInfo
    {
        #region Constructors and Destructors

        /// <summary>
        /// Every reference member starts non-null, including the inherited HotelInfo, so
        /// CompareByProp can dereference it on a fresh instance.
        /// </summary>
        public AgentRequestInfo()
        {
            this.RequestPageId = string.Empty;
            this.HotelInfo = new HotelInfoItem();
            this.InstructionRequests = new AgentInstructionRequestItem[] { };
        }

        #endregion

        #region Properties

        [DataMember]
        public int FileGroupId { get; set; }

        [DataMember]
        public AgentInstructionRequestItem[] InstructionRequests { get; set; }

        [DataMember]
        public string RequestPageId { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Matches only when hotel, page id and file group id all agree. InstructionRequests is not
        /// compared.
        /// </summary>
        public override bool CompareByProp(object obj)
        {
            return base.CompareByProp(obj) & (this.RequestPageId == ((AgentRequestInfo)obj).RequestPageId
                   && this.FileGroupId == ((AgentRequestInfo)obj).FileGroupId);
        }

        #endregion
    }
}
