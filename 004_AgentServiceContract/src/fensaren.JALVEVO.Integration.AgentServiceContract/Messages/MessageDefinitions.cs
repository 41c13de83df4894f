namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Standard is 0, so an unset message type reads as Standard.
    /// </summary>
    public enum WSMessageType
    {
        /// <summary>
        /// 普通消息
        /// </summary>
        Standard = 0,

        /// <summary>
        /// 广播消息
        /// </summary>
        Broadcast = 1
    }

    /// <summary>
    /// None is 0, the default for an unset field.
    /// </summary>
    public enum MessageErrorType
    {
        None = 0,
        Warning = 1,
        Error = 2,
        Server = 3,
        SystemException = 4
    }

    /// <summary>
    /// Full is 0, the absence of every flag, so HasFlag(Full) is true for any value. Test for it
    /// with == Full instead.
    /// </summary>
    [Flags]
    public enum WSMessagePosition
    {
        /// <summary>
        /// 完整消息
        /// </summary>
        Full = 0,

        /// <summary>
        /// 消息序列的开始消息
        /// </summary>
        First = 1,

        /// <summary>
        /// 消息序列的中间消息
        /// </summary>
        Middle = 2,

        /// <summary>
        /// 消息序列的最后一条消息
        /// </summary>
        Last = 4
    }
}
