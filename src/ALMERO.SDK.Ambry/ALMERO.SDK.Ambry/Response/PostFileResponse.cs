/*
 * Holds upload results; PostFileRequest fills AmbryId, FilePath and both time fields from the
 * Location and Date headers.
 */
using System;

namespace ALMERO.SDK.Ambry.Response
{
    public class PostFileResponse : BaseResponse
    {
        public string AmbryId { get; set; }
        public DateTime Date { get; set; }
        public DateTime AmbryCreationTime { get; set; }
        public string ContentLength { get; set; }
        public string FilePath { get; set; }
    }
}
