/*
 * Performs blocking HTTP calls for the request classes through one static HttpClient and packs the
 * results into small carrier types. Each method waits on the async call with .Result, throws a
 * plain Exception for any non-success status, and copies the response headers so callers can read
 * Date and Location. PostWebRequest sends a byte array with extra headers; GetRequest returns the
 * body as text; GetFileRequest buffers the body in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ALMERO.SDK.Ambry
{
    internal class HttpHelper
    {
        //文件流上传时复用的httpclient，防止造成服务器socket连接过多
        static HttpClient client = new HttpClient();

        #region 根据提供的路径 发送数据请求  并返回相应数据
        public static HttpReponse PostWebRequest(string postUrl, byte[] content, Dictionary<string, string> headers = null)
        {
            HttpReponse reponse = new HttpReponse();
            var fileContent = new ByteArrayContent(content);
            if (headers != null)
            {
                foreach (var item in headers)
                {
                    // Headers are attached to the content object, not the request message, so
                    // custom "x-ambry-" names travel with the body; the dictionary keys guarantee
                    // no name is added twice.
                    fileContent.Headers.Add(item.Key, item.Value);
                }
            }
            // Blocks until the response arrives; a transport failure surfaces here as an
            // AggregateException.
            var responseResult = client.PostAsync(postUrl, fileContent).Result;
            if (!responseResult.IsSuccessStatusCode)
            {
                // Every non-2xx status ends here with a fixed message; the request classes catch
                // it and report it through ErrorMsg.
                throw new Exception("上传OSS失败");
            }
            // Only the response headers are kept; content headers such as Content-Type are not in
            // this collection.
            reponse.Headers = responseResult.Headers;
            reponse.Result = responseResult.Content.ReadAsStringAsync().Result;
            return reponse;
        }
        /// <summary>
        /// 读取文件流请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static HttpFileReponse GetFileRequest(string url)
        {
            HttpFileReponse reponse = new HttpFileReponse();
            var responseResult = client.GetAsync(url).Result;
            if (!responseResult.IsSuccessStatusCode)
            {
                throw new Exception("获取OSS失败");
            }
            reponse.Headers = responseResult.Headers;
            var stream = responseResult.Content.ReadAsStreamAsync().Result;
            MemoryStream ms = new MemoryStream((int)stream.Length);
            stream.CopyTo(ms);
            // Rewinds the copy so whoever reads Stream starts at the first byte.
            ms.Position = 0;
            reponse.Stream = ms;
            // ToArray copies the whole buffer regardless of Position, so Bytes and Stream hold the
            // same data.
            reponse.Bytes = ms.ToArray();
            // Includes any parameters, e.g. "text/plain; charset=utf-8".
            reponse.ContentType = responseResult.Content.Headers.ContentType.ToString();
            return reponse;
        }

        /// <summary>
        /// Same status handling as GetFileRequest, but the body is read as a string.
        /// </summary>
        public static HttpReponse GetRequest(string url)
        {
            HttpReponse reponse = new HttpReponse();
            var responseResult = client.GetAsync(url).Result;
            if (!responseResult.IsSuccessStatusCode)
            {
                throw new Exception("获取OSS失败");
            }
            reponse.Headers = responseResult.Headers;
            reponse.Result = responseResult.Content.ReadAsStringAsync().Result;
             return reponse;
        }
        #endregion
    }

    public class HttpReponse
    {
        public string Result { get; set; }
        public HttpResponseHeaders Headers { get; set; }
    }

    public class HttpFileReponse
    {
        public string Result { get; set; }
        public HttpResponseHeaders Headers { get; set; }
        public MemoryStream Stream { get; set; }
        public byte[] Bytes { get; set; }
        public string ContentType { get; set; }
    }
}
