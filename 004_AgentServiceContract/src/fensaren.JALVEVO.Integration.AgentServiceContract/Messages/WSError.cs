/*
 * Error details for a message: a MessageErrorType, an optional Exception and a numeric code from
 * the constants below.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System;

    public class WSError
    {
        #region 定义错误代码

        public const long ERROR_CODE_NONE = 0;
        public const long ERROR_CODE_UNKNOWN = 0x1;
        public const long ERROR_CODE_CANNOT_NULL = 0x2;
        /// <summary>
        /// 0x3E8 is 1000 in decimal, well apart from the generic codes 0 to 2.
        /// </summary>
        public const long ERROR_CODE_AGENT_KEY_NOT_EXIST = 0x3E8;

        #endregion

        #region 属性

        public MessageErrorType ErrorType { get; set; }

        public Exception Exception { get; set; }

        public long ErrorCode { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Exception is left null here.
        /// </summary>
        public WSError()
        {
            this.ErrorType = MessageErrorType.None;
            this.ErrorCode = ERROR_CODE_NONE;
        }

        #endregion
    }
}
