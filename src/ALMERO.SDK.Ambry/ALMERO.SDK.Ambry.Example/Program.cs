/*
 * Runs a health check, an upload and a download against an Ambry frontend through
 * DefaultAmbryClient and prints each response. The download uses the AmbryId from the upload, so
 * the three calls must run in this order.
 */
using ALMERO.SDK.Ambry.Request;
using System;
using System.IO;

namespace ALMERO.SDK.Ambry.Example
{
    /// <summary>
    /// 示例：健康检查、上传文件、按AmbryId下载
    /// 用法：ALMERO.SDK.Ambry.Example 文件路径 文件类型 [ambry地址]
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // The address falls back to the local frontend when no third argument is given, but
            // args[0] and args[1] are read unchecked and throw if absent.
            var client = new DefaultAmbryClient(args.Length > 2 ? args[2] : "http://127.0.0.1:1174");

            var health = client.Excete(new HealthCheckRequest());
            Console.WriteLine($"IsHealth: {health.IsHealth} IsError: {health.IsError} ErrorMsg: {health.ErrorMsg}");

            var post = client.Excete(new PostFileRequest { FileContent = File.ReadAllBytes(args[0]), FileType = args[1] });
            Console.WriteLine($"AmbryId: {post.AmbryId} Date: {post.Date} IsError: {post.IsError} ErrorMsg: {post.ErrorMsg}");

            var get = client.Excete(new GetFileRequest { AmbryId = post.AmbryId });
            Console.WriteLine($"Size: {get.BlobSize} ContentType: {get.ContentType} Date: {get.Date} IsError: {get.IsError} ErrorMsg: {get.ErrorMsg}");
        }
    }
}
