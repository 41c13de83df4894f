namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services
{
    /// <summary>
    /// Values follow the lifecycle New, Processing, Finished; Error marks a server-side failure,
    /// and 0 means unset.
    /// </summary>
    public enum InstructionState
    {
        /// <summary>
        /// 未知/初始状态
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 新指令，Server已完成指令数据打包，但没有被代理获取执行。
        /// </summary>
        New = 1,

        /// <summary>
        /// 代理处理中
        /// </summary>
        Processing = 2,

        /// <summary>
        /// 完成操作
        /// </summary>
        Finished = 3,

        /// <summary>
        /// Server端出现异常
        /// </summary>
        Error = 4
    }
}
