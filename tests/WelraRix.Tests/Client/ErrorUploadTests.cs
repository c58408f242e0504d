extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using welrarixapp::WelraRix.App.Helpers;
using welrarixapp::WelraRix.App.Root;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Client
{
    /// <summary>
    /// The error logs the client writes are uploaded to the Director by App_Director's background
    /// send (ErrorHelper.UploadErrorsToDirector), each once.
    /// </summary>
    [Collection("ClientSession")]
    public class ErrorUploadTests : IDisposable
    {
        private sealed class ErrorServer : ClientServer
        {
            public ErrorServer() : base("ERRTEST")
            {
            }
        }

        private readonly ErrorServer _Server = new ErrorServer();

        public void Dispose()
        {
            _Server.Dispose();
        }

        [Fact]
        public void UploadErrors_SendsALogOnceAndDeletesIt()
        {
            var root = typeof(App).GetProperty("Root", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var settings = (IbisIni)root.GetType().GetProperty("Settings").GetValue(root);
            string director = settings.DirectorURL;
            settings.DirectorURL = App.Session.NxConnectionURL;
            try
            {
                // As App_Root.Initialise makes it at the start.
                Directory.CreateDirectory((string)root.GetType().GetProperty("ExceptionLogPath").GetValue(root));
                ErrorHelper.DeleteAllErrorLogs();
                ErrorHelper.WriteErrorToFile(new InvalidOperationException("The upload test's error"));

                Assert.Equal(1, ErrorHelper.UploadErrorsToDirector());
                Assert.Equal(0, ErrorHelper.UploadErrorsToDirector());
                Assert.Single(_Server.Store["errors"].All());
            }
            finally
            {
                settings.DirectorURL = director;
            }
        }
    }
}
