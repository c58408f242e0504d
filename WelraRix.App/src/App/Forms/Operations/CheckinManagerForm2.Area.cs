/*
 * Menu actions for the resource grid; Functions_MenuClick reads one from each menu item's Tag.
 */
using System.Windows.Forms;

namespace WelraRix.App.Forms.Operations
{
	public partial class CheckinManagerForm2
	{
		private enum ResourceGridMenu
		{
			Status,
			Boarding_Pass
		}


	}
}
