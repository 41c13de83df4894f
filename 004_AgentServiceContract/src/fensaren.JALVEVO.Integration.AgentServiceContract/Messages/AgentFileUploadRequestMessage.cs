/*
 * Upload request that carries an AgentRemoteFileInfo, the target path on the receiving side, and
 * the ids of the agent file and instruction the upload belongs to.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System.Runtime.Serialization;

    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Services;

    public class AgentFileUploadRequestMessage : WSRequestMessage
    {
        /// <summary>
        /// 远程文件信息
        /// </summary>
        [DataMember]
        public AgentRemoteFileInfo RemoteFileInfo { get; set; }

        /// <summary>
        /// 目标文件完整路径（包含文件名及文件的扩展名）。
        /// 以左斜杠（/）开头的表示“根目录”。
        /// 以波浪线（~/）开头表示当前代理的根目录。
        /// 以两个点加反斜杠开头（ ../ ）表示“上一级目录”。
        /// 示例：~/UpdateChannel/DefaultAgent/DefaultAgent_Installer.msi。
        /// 
        /// 格式定义：[PROTOCOL][think]FILE_FULL_PATH [think]AGENT_KEY [EXTENSION[;EXTEND_DATA]]
        /// 格式（ ~/UpdateChannel/telvovik/telvovik_Installer.msi运 AGENT_KEY运 msi）
        /// 用于多代理推送文件类型指令。
        /// </summary>
        [DataMember]
        public string TargetFileName { get; set; }

        /// <summary>
        /// Together with InstructionId, this id marks which agent file and instruction the upload
        /// belongs to, as in the download request.
        /// </summary>
        [DataMember]
        public int AgentFileId { get; set; }

        [DataMember]
        public int InstructionId { get; set; }
    }
}
