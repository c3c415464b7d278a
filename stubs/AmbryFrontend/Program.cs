// A stand-in for Ambry's frontend, not Ambry: the calls that ALMERO.SDK.Ambry makes, with the blobs kept in memory.
using System.Collections.Concurrent;

namespace AmbryFrontend
{
    public static class Program
    {
        public static void Main(string[] args) => Start(args).WaitForShutdown();

        /// <summary>
        /// 构建并启动服务（默认 http://127.0.0.1:1174，--urls 可改）
        /// </summary>
        public static WebApplication Start(params string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://127.0.0.1:1174");
            var app = builder.Build();
            var blobs = new ConcurrentDictionary<string, (byte[] Bytes, string Type)>();

            app.MapGet("/healthCheck", () => "GOOD");
            app.MapPost("/", async (HttpRequest request) =>
            {
                var body = new MemoryStream();
                await request.Body.CopyToAsync(body);
                string type = request.Headers["x-ambry-content-type"];
                if (request.Headers["x-ambry-blob-size"] != body.Length.ToString()
                    || string.IsNullOrEmpty(request.Headers["x-ambry-service-id"]) || string.IsNullOrEmpty(type))
                {
                    return Results.BadRequest();
                }
                // Ids are fresh GUIDs in 32 hex digits, unlike real Ambry blob ids, so only this
                // in-memory map can resolve them.
                var id = Guid.NewGuid().ToString("N");
                blobs[id] = (body.ToArray(), type);
                return Results.Created("/" + id, null);
            });
            app.MapGet("/{id}", (string id) =>
                blobs.TryGetValue(id, out var blob) ? Results.Bytes(blob.Bytes, blob.Type) : Results.NotFound());

            app.Start();
            return app;
        }
    }
}
