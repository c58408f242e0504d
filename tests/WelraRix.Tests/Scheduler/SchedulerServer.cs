extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;

namespace WelraRix.Tests.Scheduler
{
    /// <summary>
    /// The server stand-in on a free port with its seed data (the scheduler's resources, managers,
    /// products, accounts and a customer), and the client's session on it as the client's start
    /// makes it (App.Root with its AutoMapper maps, App.CreateSession on a server ini that points
    /// at the server).
    /// </summary>
    public class SchedulerServer : ClientServer
    {
        public readonly DateTime Day = DateTime.Today.AddDays(2);

        public SchedulerServer() : base("SCHTEST")
        {
        }

        /// <summary>The session without a logon, and the maps SchedulerController reads its notes through.</summary>
        protected override void Connected(object root)
        {
            // As Root.Initialise makes them. AutoMapper takes one initialisation a process; another
            // test's session may have made them.
            try
            {
                root.GetType().GetMethod("InitialiseAutoMapper", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(root, null);
            }
            catch (TargetInvocationException ex) when (ex.InnerException is InvalidOperationException)
            {
            }
        }
    }
}
