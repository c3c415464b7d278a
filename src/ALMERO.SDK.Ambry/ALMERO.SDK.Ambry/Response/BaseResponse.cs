namespace ALMERO.SDK.Ambry.Response
{
    /// <summary>
    /// Requests report failures here rather than throwing; check IsError before using other fields.
    /// </summary>
    public class BaseResponse
    {
        /// <summary>
        /// 响应内容
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 是否失败
        /// </summary>
        public bool IsError { get; set; }
        /// <summary>
        /// 失败信息
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
