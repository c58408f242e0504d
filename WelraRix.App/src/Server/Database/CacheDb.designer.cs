namespace WelraRix.Server.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Cache")]
	public partial class CacheDb : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public CacheDb(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public CacheDb(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public CacheDb(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public CacheDb(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Account> Account
		{
			get
			{
				return this.GetTable<Account>();
			}
		}
		
		public System.Data.Linq.Table<CacheInfo> CacheInfo
		{
			get
			{
				return this.GetTable<CacheInfo>();
			}
		}
		
		public System.Data.Linq.Table<CancelReason> CancelReason
		{
			get
			{
				return this.GetTable<CancelReason>();
			}
		}
		
		public System.Data.Linq.Table<Contact> Contact
		{
			get
			{
				return this.GetTable<Contact>();
			}
		}
		
		public System.Data.Linq.Table<Device> Device
		{
			get
			{
				return this.GetTable<Device>();
			}
		}
		
		public System.Data.Linq.Table<ItemUseRule> ItemUseRule
		{
			get
			{
				return this.GetTable<ItemUseRule>();
			}
		}
		
		public System.Data.Linq.Table<ItemValidity> ItemValidity
		{
			get
			{
				return this.GetTable<ItemValidity>();
			}
		}
		
		public System.Data.Linq.Table<Location> Location
		{
			get
			{
				return this.GetTable<Location>();
			}
		}
		
		public System.Data.Linq.Table<OnlineServer> OnlineServer
		{
			get
			{
				return this.GetTable<OnlineServer>();
			}
		}
		
		public System.Data.Linq.Table<OperatingCalendar> OperatingCalendar
		{
			get
			{
				return this.GetTable<OperatingCalendar>();
			}
		}
		
		public System.Data.Linq.Table<PosMenu> PosMenu
		{
			get
			{
				return this.GetTable<PosMenu>();
			}
		}
		
		public System.Data.Linq.Table<PosPayType> PosPayType
		{
			get
			{
				return this.GetTable<PosPayType>();
			}
		}
		
		public System.Data.Linq.Table<PriceCode> PriceCode
		{
			get
			{
				return this.GetTable<PriceCode>();
			}
		}
		
		public System.Data.Linq.Table<PriceSeason> PriceSeason
		{
			get
			{
				return this.GetTable<PriceSeason>();
			}
		}
		
		public System.Data.Linq.Table<Product> Product
		{
			get
			{
				return this.GetTable<Product>();
			}
		}
		
		public System.Data.Linq.Table<ProductComponent> ProductComponent
		{
			get
			{
				return this.GetTable<ProductComponent>();
			}
		}
		
		public System.Data.Linq.Table<ProductNote> ProductNote
		{
			get
			{
				return this.GetTable<ProductNote>();
			}
		}
		
		public System.Data.Linq.Table<RetailItem> RetailItem
		{
			get
			{
				return this.GetTable<RetailItem>();
			}
		}
		
		public System.Data.Linq.Table<RetailLocation> RetailLocation
		{
			get
			{
				return this.GetTable<RetailLocation>();
			}
		}
		
		public System.Data.Linq.Table<Service> Service
		{
			get
			{
				return this.GetTable<Service>();
			}
		}
		
		public System.Data.Linq.Table<SysClientGridLayout> SysClientGridLayout
		{
			get
			{
				return this.GetTable<SysClientGridLayout>();
			}
		}
		
		public System.Data.Linq.Table<SysSettings> SysSettings
		{
			get
			{
				return this.GetTable<SysSettings>();
			}
		}
		
		public System.Data.Linq.Table<SysUser> SysUser
		{
			get
			{
				return this.GetTable<SysUser>();
			}
		}
		
		public System.Data.Linq.Table<TourInfoDef> TourInfoDef
		{
			get
			{
				return this.GetTable<TourInfoDef>();
			}
		}
	}
}
