/*
 * Uploads FileContent with POST to the host root, sending the byte count, a fixed service id and
 * FileType as Ambry headers. From the reply it takes the Location header as FilePath and, stripped
 * of leading slashes, as AmbryId, and fills both time fields from the Date header. Any exception,
 * such as a failed status, a null FileContent or a missing Location header, is caught and returned
 * as IsError with ErrorMsg.
 */
using ALMERO.SDK.Ambry.Response;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;

namespace ALMERO.SDK.Ambry.Request
{
    /// <summary>
    /// 文件上传请求
    /// </summary>
    public class PostFileRequest : BaseRequest<PostFileResponse>
    {
        /// <summary>
        /// 执行上传文件接口
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public override PostFileResponse Excete(string url)
        {
            PostFileResponse response = new PostFileResponse { IsError = false };
            try
            {
                var headers = GenerateHeaders();
                var reponse = HttpHelper.PostWebRequest(url, FileContent, headers);
                response.FilePath = reponse.Headers.Location.OriginalString;
                // Trims every leading slash, e.g. "/abc" becomes "abc", which is the form
                // GetFileRequest expects as its path.
                response.AmbryId = reponse.Headers.Location.OriginalString.TrimStart('/');
                // Taken from the local byte array, not from a response header.
                response.ContentLength = FileContent.Length.ToString();
                response.Date = Convert.ToDateTime(reponse.Headers.Date.Value.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"));
                // Uses the same Date header as Date, so both fields always hold the same value.
                response.AmbryCreationTime = Convert.ToDateTime(reponse.Headers.Date.Value.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"));
                response.Body = reponse.Result;
            }
            catch (Exception ex)
            {
                response.IsError = true;
                response.ErrorMsg = ex.Message;
            }
            return response;
        }
        public string FileType { get; set; }
        public byte[] FileContent { get; set; }

        public override string GetPath()
        {
            // Empty path makes the client post to the base address followed by "/".
            return "";
        }

        private Dictionary<string, string> GenerateHeaders()
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add(Headers.BLOB_SIZE, FileContent.Length.ToString());
            // Every upload reports the same fixed service id.
            headers.Add(Headers.SERVICE_ID, "ambry-client");
            headers.Add(Headers.AMBRY_CONTENT_TYPE, FileType);
            return headers;
        }
    }
}
