/*
 * Wraps each send so that a cancellation which arises during the request is rethrown as a plain
 * Exception whose message names the Timeout value in seconds.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WelraRix.App.Session
{
    public class HttpClientHandlerIbis : HttpClientHandler
    {
        /// <summary>
        /// Only read to build the message below.
        /// </summary>
        public int Timeout { get; set; }
        protected override async System.Threading.Tasks.Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
        {
            // Recorded before sending, so a token already cancelled at the start keeps its
            // OperationCanceledException.
            bool originalCancellationRequested = cancellationToken.IsCancellationRequested;
            try
            {
                 return await base.SendAsync(request, cancellationToken);
            }
            // No we didn't originally request a cancellation
            catch (OperationCanceledException) when (!originalCancellationRequested )
            {
                throw new Exception( $"The server has not responded within the timeout period set of {Timeout} seconds.{Environment.NewLine}There may be a problem with the server connection.");
            }
        }
    }
}
