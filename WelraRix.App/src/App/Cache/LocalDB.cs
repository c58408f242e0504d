/*
 * A CacheDb bound to App.Cache.CeDbLocal, adding nothing else.
 */
using WelraRix.Server.Database;
using System.Data.SqlServerCe;

namespace WelraRix.App.Cache
{
    class LocalDB : CacheDb
    {
        public LocalDB():base(App.Cache.CeDbLocal)
        { 
        } 
    }
}
