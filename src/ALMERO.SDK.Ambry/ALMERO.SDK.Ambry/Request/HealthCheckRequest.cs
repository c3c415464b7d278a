/*
 * Checks Ambry health by calling base/healthCheck and comparing the body text; HTTP failures come
 * back as IsError with ErrorMsg instead of being thrown.
 */
using ALMERO.SDK.Ambry.Response;
using System;

namespace ALMERO.SDK.Ambry.Request
{
    /// <summary>
    /// 健康监查请求
    /// </summary>
    public class HealthCheckRequest : BaseRequest<HealthCheckResponse>
    {
        public override HealthCheckResponse Excete(string url)
        {
            HealthCheckResponse response = new HealthCheckResponse();
            try
            {
                var reponse = HttpHelper.GetRequest(url);
                response.Body = reponse.Result;
                // Case-sensitive exact match: "GOOD" gives true, while "good" or "GOOD\n" give
                // false.
                response.IsHealth = "GOOD".Equals(reponse.Result);
            }
            catch (Exception ex)
            {
                response.IsError = true;
                response.ErrorMsg = ex.Message;
            }
            return response;
        }

        public override string GetPath()
        {
            return "healthCheck";
        }
    }
}
