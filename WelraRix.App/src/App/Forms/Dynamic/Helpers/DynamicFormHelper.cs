/*
 * Sizes and captions a dynamic form and lists every control on it. A saved form position wins.
 * Otherwise a FormSize such as "800x600" sets ClientSize to 800 by 600, only when both numbers
 * exceed 100.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.Base.Extensions;
using WelraRix.App.App_API.DynamicForms;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
	class DynamicFormHelper
	{
		public static void SizeForm(DynamicFormModel model, Form frm)
		{
			if (!App.Session.RestoreFormPosition(frm))
			{
				if (model.FormSize != null && model.FormSize.Contains("x"))
				{
					int w = model.FormSize.TextBefore("x")._Int();
					int h = model.FormSize.TextAfter("x")._Int();
					if (w > 100 & h > 100)
						frm.ClientSize = new Size(w, h);
				}
			}
			frm.Text = "  " + model.FormCaption;
			if (frm is NxForm f)
				f.IconOptions.Image = App.Forms.MdiParent.LoadImage(f.DynamicMenuItem.LargeIcon);
		}

		public static List<Control> AllControlsOnForm(Form form)
		{
			var lst = new List<Control>();
			AllControlsOnForm(lst, form);
			return lst;
		}

		/// <summary>
		/// Unlike CollectAllControls, this adds every descendant whether or not it has a name.
		/// </summary>
		static void AllControlsOnForm(List<Control> lst, Control ctrl)
		{
			foreach (Control child in ctrl.Controls)
			{
				lst.Add(child);
				if (child.Controls != null)
					AllControlsOnForm(lst, child);
			}
		}
	}
}
