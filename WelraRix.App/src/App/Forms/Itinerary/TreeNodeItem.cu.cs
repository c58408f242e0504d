/*
 * A plain data holder for one node. It has string ID and ParentID values, a caption, an image
 * index, optional money values, a booking link and a NodeType.
 */
namespace WelraRix.App.Forms.Itinerary
{
	public class TreeNodeItem
	{
		public string ID { get; set; }
		public string ParentID { get; set; }
		public string Caption { get; set; }
		public object Tag { get; set; }

		public int ImageIndex { get; set; }
		public decimal? ValueInc { get; set; }
		public decimal? BalanceInc { get; set; }

		public int? Fk_TourBooking { get; set; }

		public string PackageInstanceNxID { get; set; }

		public eNodeType NodeType { get; set; }
		public enum eNodeType 
		{
			Itinerary,
			Person,
			Date,
			Package,
			Booking,
			Retail
		}
	}
}
