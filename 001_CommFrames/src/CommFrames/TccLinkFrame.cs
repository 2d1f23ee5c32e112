namespace CommFrames
{
    public enum TccLinkFrameErrorTypes
    {
        /// <summary>
        /// 校验成功
        /// </summary>
        OK = 0,
        /// <summary>
        /// Link数据为空
        /// </summary>
        EMPTY_DATA,
        /// <summary>
        /// Link数据过短
        /// </summary>
        TOO_SHORT,
        /// <summary>
        /// Link长度校验不符
        /// </summary>
        BC_ERROR,
        /// <summary>
        /// Link验证特征码不符合
        /// </summary>
        CHECK_CODE_UNMATCH,
        /// <summary>
        /// Link超出规定长度
        /// </summary>
        DATA_TOO_LONG,
        /// <summary>
        /// 其他错误（未预期的错误）
        /// </summary>
        UNEXPECTED
    }
}
