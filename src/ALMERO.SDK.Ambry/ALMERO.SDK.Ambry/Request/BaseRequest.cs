namespace ALMERO.SDK.Ambry.Request
{
    /// <summary>
    /// GetPath is appended after "/" to the client's base address.
    /// </summary>
    public abstract class BaseRequest<T>
    {
        /// <summary>
        /// 获取请求uri
        /// </summary>
        /// <returns></returns>
        public abstract string GetPath();
        /// <summary>
        /// 请求执行方法
        /// </summary>
        /// <returns></returns>
        public abstract T Excete(string url);
    }
}
