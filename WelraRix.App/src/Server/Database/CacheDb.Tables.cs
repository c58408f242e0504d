namespace WelraRix.Server.Database
{
	/// <summary>
	/// The cached tables the scheduler reads that the designer file does not list.
	/// </summary>
	public partial class CacheDb
	{
		public System.Data.Linq.Table<ServiceResource> ServiceResource
		{
			get
			{
				return this.GetTable<ServiceResource>();
			}
		}
		public System.Data.Linq.Table<ProductOnlineGroup> ProductOnlineGroup
		{
			get
			{
				return this.GetTable<ProductOnlineGroup>();
			}
		}
	}
}
