namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services
{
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
        Configuration = 9
    }
}
