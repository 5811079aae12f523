/*
 * Shape of an error body: CreateException reads the errors list and writes one reason line per
 * entry's Message; Severity is deserialized but not read there.
 */
using RENMETIX.RestAPI.Base;
using System.Collections.Generic;

namespace RENMETIX.RestAPI.Errors
{
    public class ErrorWrapper : C3Object
    {
        [Newtonsoft.Json.JsonProperty("errors")]
        public List<Error> Errors { get; set; }
    }

    public class Error
    {
        [Newtonsoft.Json.JsonProperty("message")]
        public string Message { get; set; }


        [Newtonsoft.Json.JsonProperty("severity")]
        public string Severity { get; set; }
    }
}
