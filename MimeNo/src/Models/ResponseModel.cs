/*
 * Outcome of a Backup call: error flag, message and the caught exception.
 */
using System;

namespace MimeNo.Models
{
    public class ResponseModel
    {
        public bool IsError { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }
    }
}
