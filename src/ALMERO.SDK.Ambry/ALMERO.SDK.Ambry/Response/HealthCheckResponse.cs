/*
 * Adds IsHealth, which HealthCheckRequest sets when the body is exactly GOOD.
 */
namespace ALMERO.SDK.Ambry.Response
{
    /// <summary>
    /// 健康检查响应
    /// </summary>
    public class HealthCheckResponse : BaseResponse
    {
        public bool IsHealth { get; set; }
    }
}
