/*
 * Holds the header names used with the Ambry REST interface as string constants: standard HTTP
 * names plus the "x-ambry-" ones.
 */
namespace ALMERO.SDK.Ambry
{
    internal class Headers
    {
        public const string CACHE_CONTROL = "Cache-Control";
        public const string CONTENT_LENGTH = "Content-Length";
        public const string CONTENT_TYPE = "Content-Type";
        public const string DATE = "Date";
        public const string EXPIRES = "Expires";
        public const string LAST_MODIFIED = "Last-Modified";
        public const string LOCATION = "Location";
        public const string PRAGMA = "Pragma";
        /// <summary>
        /// BLOB_SIZE, SERVICE_ID and AMBRY_CONTENT_TYPE are the three sent by PostFileRequest on
        /// every upload.
        /// </summary>
        public const string BLOB_SIZE = "x-ambry-blob-size";
        public const string SERVICE_ID = "x-ambry-service-id";
        public const string TTL = "x-ambry-ttl";
        public const string PRIVATE = "x-ambry-private";
        public const string AMBRY_CONTENT_TYPE = "x-ambry-content-type";
        public const string OWNER_ID = "x-ambry-owner-id";
        public const string CREATION_TIME = "x-ambry-creation-time";
        /// <summary>
        /// A prefix rather than a full header name, so it is meant to be joined with a key.
        /// </summary>
        public const string USER_META_DATA_HEADER_PREFIX = "x-ambry-um-";
        public const string COOKIE = "Cookie";
        public const string IF_MODIFIED_SINCE = "If-Modified-Since";
    }
}
