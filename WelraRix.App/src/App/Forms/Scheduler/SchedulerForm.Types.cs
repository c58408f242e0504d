/*
 * Declares the nested types of the scheduler form: a refresh menu option, a private column mode,
 * the screen mode that selects which product set is loaded, and two small data classes carrying a
 * booking key with a mode, or a display date.
 */
using WelraRix.Base.Extensions;
using DevExpress.Data;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Services.Implementation;
using DevExpress.XtraScheduler.Services;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Printing;
using DevExpress.XtraVerticalGrid.Internal;

using WelraRix.Base.Helpers;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using WelraRix.Utility;
using ItemForm = DevExpress.XtraLayout.Customization.ItemForm;
using Formatting = Newtonsoft.Json.Formatting;
using System.Net.NetworkInformation;


using WelraRix.App.Forms.Shell;


namespace WelraRix.App.Forms.Scheduler
{
	public partial class SchedulerForm : NxForm
	{
		public enum eRefreshMenu
		{
			[Description("Show cancelled bookings")]
			ShowXld
		}
		
		private enum eColumnMode
		{
			Manager,
			Resource,
		}
		
		/// <summary>
		/// SchedulerHelpers maps each value to its own product query, so adding a value without a
		/// matching case there makes product loading throw NotImplementedException.
		/// </summary>
		public enum eScreenMode
		{
			Activity,
			Hire,
			Appointment,
		}
		
	    /// <summary>
	    /// Pairs the booking key with the screen mode to open it in.
	    /// </summary>
	    public class Poke_Open
	    {
		    public int Fk_TourBooking {get;set;}
	        public eScreenMode ScreenMode { get; set; }
	    }

		public class Poke_Refresh
		{
			public DateTime DisplayDate { get; set; }
		}

	}
}
