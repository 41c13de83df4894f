/*
 * Agent response that pairs the instruction request it answers with the instruction response, plus
 * hotel identity on the base.
 */
namespace fensaren.Integration.DTO.ArchiveService.ObjectContainers
{
    #region Using Directives

    using System.Runtime.Serialization;

    using fensaren.Integration.DTO.ArchiveService.Objects;

    #endregion

    [DataContract]
    public class AgentResponseInfo : BaseResponseInfo
    {
        #region Constructors and Destructors

        /// <summary>
        /// Fills every object member, including the base HotelInfo, so a new response has no null
        /// parts.
        /// </summary>
        public AgentResponseInfo()
        {
            this.HotelInfo = new HotelInfoItem();
            this.InstructionRequestInfo = new AgentInstructionRequestItem();
            this.InstructionResponseInfo = new AgentInstructionResponseItem();
        }

        #endregion

        #region Properties

        [DataMember]
        public AgentInstructionRequestItem InstructionRequestInfo { get; set; }

        [DataMember]
        public AgentInstructionResponseItem InstructionResponseInfo { get; set; }

        #endregion
    }
}
