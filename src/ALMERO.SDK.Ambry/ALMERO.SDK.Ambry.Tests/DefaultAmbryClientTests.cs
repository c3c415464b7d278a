/*
 * Tests DefaultAmbryClient end to end against the in-memory frontend stub, which is started
 * in-process once for the whole class. Each test builds a request, calls Excete and checks the
 * response fields, including the exact error messages expected on failure.
 */
using ALMERO.SDK.Ambry.Request;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace ALMERO.SDK.Ambry.Tests
{
    /// <summary>
    /// 通过DefaultAmbryClient调用进程内启动的Ambry前端替身（stubs/AmbryFrontend）
    /// </summary>
    public class DefaultAmbryClientTests
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port, and the static initializer starts the server only
        /// once; First() takes the address it actually bound.
        /// </summary>
        static readonly string FrontendUrl = AmbryFrontend.Program.Start("--urls", "http://127.0.0.1:0").Urls.First();
        readonly DefaultAmbryClient _client = new DefaultAmbryClient(FrontendUrl);

        [Fact]
        public void HealthCheck_IsHealth()
        {
            var response = _client.Excete(new HealthCheckRequest());
            Assert.False(response.IsError, response.ErrorMsg);
            Assert.True(response.IsHealth);
        }

        [Fact]
        public void PostFile_ThenGetFile_ReturnsSameBytesAndType()
        {
            var bytes = Encoding.UTF8.GetBytes("hello ambry");
            var post = _client.Excete(new PostFileRequest { FileContent = bytes, FileType = "text/plain" });
            Assert.False(post.IsError, post.ErrorMsg);
            // The expected size is 11 because "hello ambry" is 11 UTF-8 bytes, and the stub
            // rejects uploads whose x-ambry-blob-size differs from the body length.
            Assert.Equal("11", post.ContentLength);

            var get = _client.Excete(new GetFileRequest { AmbryId = post.AmbryId });
            Assert.False(get.IsError, get.ErrorMsg);
            Assert.Equal(bytes, get.Content);
            Assert.Equal("11", get.BlobSize);
            Assert.Equal("text/plain", get.ContentType);
            Assert.NotEqual(default, get.Date);
        }

        [Fact]
        public void GetFile_UnknownId_IsError()
        {
            var response = _client.Excete(new GetFileRequest { AmbryId = "never-stored" });
            Assert.True(response.IsError);
            Assert.Equal("获取OSS失败", response.ErrorMsg);
        }

        [Fact]
        public void PostFile_WithoutFileType_IsError()
        {
            // With FileType unset the upload is expected to fail; the stub answers 400 whenever
            // x-ambry-content-type is empty.
            var response = _client.Excete(new PostFileRequest { FileContent = new byte[] { 1 } });
            Assert.True(response.IsError);
            Assert.Equal("上传OSS失败", response.ErrorMsg);
        }

        [Fact]
        public void NothingListening_IsError()
        {
            // Binding port 0 and stopping at once yields a port that was just free, so nothing
            // listens there and the connection is expected to fail.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var response = new DefaultAmbryClient($"http://127.0.0.1:{port}").Excete(new HealthCheckRequest());
            Assert.True(response.IsError);
            Assert.False(string.IsNullOrEmpty(response.ErrorMsg));
        }
    }
}
