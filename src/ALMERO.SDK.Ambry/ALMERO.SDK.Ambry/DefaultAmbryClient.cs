/*
 * Turns a request object into a call on one Ambry host: Excete asks the request for its relative
 * path, joins it to the base address from the constructor, and passes the full URL back to the
 * request, which does the HTTP work and builds its typed response.
 */
using ALMERO.SDK.Ambry.Request;
using ALMERO.SDK.Ambry.Response;

namespace ALMERO.SDK.Ambry
{
    public class DefaultAmbryClient
    {
        private string _domain;//ambry域名
        private int _port = 80;//默认端口
        public DefaultAmbryClient(string url)
        {
            _domain = url;
        }

        /// <summary>
        /// 执行请求
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public T Excete<T>(BaseRequest<T> request) where T : BaseResponse
        {
            _port = 80;
            var url = GetUrlPath(request.GetPath());
            return request.Excete(url);
        }

        /// <summary>
        /// 获取请求url地址
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetUrlPath(string path)
        {
            return $"{_domain}/{path}";
        }
       
    }
}
