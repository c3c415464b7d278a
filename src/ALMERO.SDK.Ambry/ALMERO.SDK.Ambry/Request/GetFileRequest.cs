/*
 * Downloads a blob by its Ambry id: the id is the whole relative path, so the client calls
 * base/AmbryId, and Excete copies the buffered bytes, stream, content type and Date header into a
 * GetFileResponse. Failures are returned, not thrown.
 */
using ALMERO.SDK.Ambry.Response;
using System;

namespace ALMERO.SDK.Ambry.Request
{
    /// <summary>
    /// 根据ambry id获取文件请求
    /// </summary>
    public class GetFileRequest : BaseRequest<GetFileResponse>
    {
        public string AmbryId { get; set; }
        public override GetFileResponse Excete(string url)
        {
            GetFileResponse response = new GetFileResponse { IsError = false };
            try
            {
                var reponse = HttpHelper.GetFileRequest(url);
                response.Content = reponse.Bytes;
                // Counts the downloaded bytes rather than reading a size header.
                response.BlobSize = reponse.Bytes.Length.ToString();
                response.ContentType = reponse.ContentType;
                // Converts the Date header to local time and round-trips it through a
                // seconds-precision string, dropping fractions; a missing Date header throws and
                // lands in the catch.
                response.Date = Convert.ToDateTime(reponse.Headers.Date.Value.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"));
                response.Stream = reponse.Stream;
            }
            catch (Exception ex)
            {
                // Fields filled before the failure stay set on the returned response.
                response.IsError = true;
                response.ErrorMsg = ex.Message;
            }
            return response;
        }
        /// <summary>
        /// 获取路径
        /// </summary>
        /// <returns></returns>
        public override string GetPath()
        {
            return AmbryId;
        }
    }
}
