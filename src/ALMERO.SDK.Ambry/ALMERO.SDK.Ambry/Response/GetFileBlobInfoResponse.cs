/*
 * Extends BaseResponse with seven private properties, so code outside this class can neither set
 * nor read them.
 */
using System;

namespace ALMERO.SDK.Ambry.Response
{
    public class GetFileBlobInfoResponse : BaseResponse
    {
        private string BlobSize { get; set; }
        private string ServiceId { get; set; }
        private DateTime CreationTime { get; set; }
        private bool IsPrivate { get; set; }
        private string ContentType { get; set; }
        private string OwnerId { get; set; }
        private string UmDesc { get; set; }
    }
}
