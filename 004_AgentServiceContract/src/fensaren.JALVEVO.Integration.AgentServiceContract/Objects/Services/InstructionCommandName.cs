namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services
{
    /// <summary>
    /// Several names below are aliases sharing a value with an earlier member. For a shared value,
    /// ToString and Enum.GetName may return either name, and a switch cannot list both as cases.
    /// </summary>
    public enum InstructionCommandName
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,

        /// <summary>
        /// 通配符
        /// </summary>
        Tree = 1,

        /// <summary>
        /// 取文件
        /// </summary>
        GetFile = 2,

        /// <summary>
        /// 删除文件
        /// </summary>
        DeleteFile = 3,

        /// <summary>
        /// 重启代理进程
        /// </summary>
        RestartAgent = 4,

        /// <summary>
        /// 执行批处理脚本
        /// </summary>
        Maintenance = 5,

        /// <summary>
        /// 上传文件到Server
        /// </summary>
        PutFile = 6,

        /// <summary>
        /// 复制文件
        /// </summary>
        CopyFile = 7,

        /// <summary>
        /// 推送更新文件定义
        /// </summary>
        UpdateChannel = 8,

        /// <summary>
        /// 推送代理配置
        /// </summary>
        Configuration = 9,

        /// <summary>
        /// Implicit values continue from Configuration = 9: C_Config is 10, C_Continue is 19,
        /// CreateBatches is 20 and GetAgentHistory is 21. Inserting a member above them shifts
        /// every later value.
        /// </summary>
        C_Config,
        C_Batch,
        C_Logging,
        C_FileGet,
        C_FileDelete,
        C_FilePut,
        C_CopyFile,
        C_UpgradeAgent,
        C_Tree,
        C_Continue,

        /// <summary>
        /// Create batches
        /// </summary>
        CreateBatches,

        /// <summary>
        /// History of the agent
        /// </summary>
        GetAgentHistory,

        /// <summary>
        /// List folders: the value of Tree
        /// </summary>
        GetAllFiles = Tree,

        /// <summary>
        /// Send the named files to the server: the value of GetFile
        /// </summary>
        GetSpecifiedFiles = GetFile,

        /// <summary>
        /// Download files from the server to the agent: the value of PutFile
        /// </summary>
        UploadFile = PutFile,

        /// <summary>
        /// Run the batches: the value of Maintenance
        /// </summary>
        RunBatchCommand = Maintenance,

        /// <summary>
        /// Report the agent's configuration: the value of Configuration
        /// </summary>
        TestConnection = Configuration,

        /// <summary>
        /// Undefined: the value of None
        /// </summary>
        Undefined = None
    }
}
