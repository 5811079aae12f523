/*
 * Turns a RestSharp response into an exception whose message lists what went wrong.
 * CreateException always starts with a header naming the resource. Only when the body is non-empty
 * does it add the status description and one reason line per server error entry. When RestSharp
 * recorded a transport error, it adds that error's text and uses the error as the inner exception.
 * Status code, resource and raw body stay on the exception.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
using System.Text;

namespace RENMETIX.RestAPI.Errors
{
    public class C3Exception : Exception
    {
        public C3Exception(HttpStatusCode statusCode, string resource, string content, string message, Exception innerException) :base(message, innerException)
        {
            HttpStatusCode = statusCode;
            RestResource = resource;
            Content = content;
        }

        public HttpStatusCode HttpStatusCode { get; }
        public string RestResource { get; }
        public string Content { get; }

        /// <summary>
        /// Example: body {"errors":[{"message":"Bad id"}]} with status description Not Found yields
        /// the header, then "- Server responded with unsuccessful status code: Not Found", then a
        /// tab and "- Reason: Bad id". An empty body with no ErrorException gives the header line
        /// alone.
        /// </summary>
        public static C3Exception CreateException(string resource, IRestResponse response)
        {
            Exception exception = null;
            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.AppendLine("Accessing the RENMETIX REST Resource [" + resource + "] resulted in the following errors:");
            if (!string.IsNullOrEmpty(response.Content))
            {
                messageBuilder.AppendLine("- Server responded with unsuccessful status code: " + response.StatusDescription);
                // The body is parsed as an error envelope; a body that is not one (such as a
                // gateway's HTML page), a null result or a null list adds no reasons.
                ErrorWrapper wrapper = null;
                try
                {
                    wrapper = JsonConvert.DeserializeObject<ErrorWrapper>(response.Content);
                }
                catch (JsonException)
                {
                }
                wrapper?.Errors?.ForEach(error => {
                    messageBuilder.AppendLine("\t- Reason: " + error.Message);                    
                });
            }
            if (response.ErrorException != null)
            {
                messageBuilder.AppendLine("- An exception occurred while processing the request:");
                messageBuilder.AppendLine("\t- " + response.ErrorMessage);
                exception = response.ErrorException;
            }

            return new C3Exception(response.StatusCode, resource, response.Content, messageBuilder.ToString(), exception);
        }
    }
}
