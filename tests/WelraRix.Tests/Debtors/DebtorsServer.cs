extern alias welrarixapp;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.Server.Database.BusinessObjects;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Debtors
{
    /// <summary>
    /// The server stand-in on a free port with its shipped seed, and the client logged on to it in
    /// the Head Office unit, as the client's start and logon make them.
    /// </summary>
    public class DebtorsServer : ClientServer
    {
        public DebtorsServer() : base("DEBTEST")
        {
        }

        /// <summary>
        /// An agent's account as the user sets it up for bookings: taken on bookings (AccountUseE
        /// Bookings) at 15% commission, invoiced under its group.
        /// </summary>
        protected override void Seed()
        {
            Store["Account"].Add(JObject.Parse("{ AccountID: 11, PrimaryKey: 11, AccountCode: 'KIWI', AccountName: 'Kiwi Tours Ltd', AccountTypeE: 10, AccountUseE: 1, Active: true, Commission: '15', AccountGroup: 'Agents', EmailAddress: 'accounts@kiwitours.example' }"));
        }

        protected override void Connected(object root)
        {
            base.Connected(root);
            App.Session.BusinessUnit = new BusinessUnitBO.BusinessUnit { Fk_BusinessUnit = 1, Code = "HO", Name = "Head Office" };
        }

        /// <summary>
        /// Runs a screen's own async method to its end on this thread, with no UI context, so that
        /// its awaits resume here without a message loop.
        /// </summary>
        public static void RunPrivate(object owner, string method, params object[] args)
        {
            var task = (Task)owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
            task.GetAwaiter().GetResult();
        }

        /// <summary>The rows of the client's cache table of that type (App.Cache.DB.&lt;table&gt;, internal to the client).</summary>
        public static System.Collections.Generic.List<T> Rows<T>() => CacheRows<T>();

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Makes a screen with WinForms' own context left out, so the test thread can wait on it.
        /// </summary>
        public static T MakeForm<T>(Func<T> create)
        {
            bool auto = System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall;
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                SynchronizationContext.SetSynchronizationContext(null);
                return create();
            }
            finally
            {
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = auto;
            }
        }
    }
}
