/*
 * Response that carries an agent's configuration in ConfigurationData.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

    [DataContract]
    public class AgentConfigResponseMessage : WSResponseMessage
    {
        public AgentConfigResponseMessage() : base()
        {
        }

        /// <summary>
        /// This property hides the inherited ConfigurationData of the same type, so code that holds
        /// this object as a WSResponseMessage reads the base property instead.
        /// </summary>
        [DataMember]
        public AgentConfig ConfigurationData { get;  set; }
    }
}
