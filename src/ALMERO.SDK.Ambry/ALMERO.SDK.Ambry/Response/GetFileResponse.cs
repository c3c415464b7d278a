/*
 * Holds a downloaded file; GetFileRequest fills Content and Stream with the same bytes.
 */
using System;
using System.IO;

namespace ALMERO.SDK.Ambry.Response
{
    public class GetFileResponse : BaseResponse
    {
        public string BlobSize { get; set; }
        public string ContentType { get; set; }
        public DateTime Date { get; set; }
        public byte[] Content { get; set; }
        public Stream Stream { get; set; }
    }
}
