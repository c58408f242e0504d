/*
 * Loads check-in metadata to fill the resource drop list, then fetches the check-in list for the
 * chosen working date in the background. When the fetch completes, the service-resource rows are
 * bound to the grid and a left-hand tree is built of active booking persons with no check-in.
 * Checking tree nodes sets each person's Selected flag, and "Add to queue" opens the creation
 * dialog for those people. Dragging a tree leaf onto a grid row adds that person to that check-in
 * on the server. After every dialog or server change the data is reloaded, which replaces the
 * shared _CheckinListDTO that the tree, the grid and the create button all read.
 */
using WelraRix.App.Communication;
using WelraRix.App.Threading;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Application;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Operations
{
	public partial class CheckinManagerForm2 : FormEx
	{
		public CheckinManagerForm2()
		{
			InitializeComponent();
			// The metadata is fetched synchronously so that ConfigureControls has the resource
			// list before the grid is initialised.
			CheckinMetaDTO meta = (CheckinMetaDTO)App.Communication.PopulateBaseDTO(new CheckinMetaDTO());
			meta = (CheckinMetaDTO)App.Communication.DoAppRequest(meta, AppRoutes.Application_GetCheckinMeta, true, true).ResponseDTO;
			this.ConfigureControls(meta);
			// The check-in number column is shown as a link, and clicks on it are handled by
			// grdServiceRes__RowColumnHit.
			this.grdServiceRes._SetColTextHyperlink(this.colCheckinNum);
			this.grdServiceRes._RowColumnHit += this.grdServiceRes__RowColumnHit;
			this.grdServiceRes._Initialise();
			this.grdServiceRes._EditableWhite = false;

			// DragOver accepts any drag; DragDrop decides whether the drop links a person.
			this.grdServiceRes.DragDrop += grdServiceRes_DragDrop;
			this.grdServiceRes.DragOver += grdServiceRes_DragOver;

			this.treeUnlinked.AfterCheckNode += this.treeUnlinked_AfterCheckNode;
			this.treeUnlinked.NodeCellStyle += treeUnlinked_NodeCellStyle;

			// Node heights are fixed and adjusted per node by treeUnlinked_CalcNodeHeight.
			this.treeUnlinked.OptionsBehavior.AutoNodeHeight = false;
			this.treeUnlinked.CalcNodeHeight += treeUnlinked_CalcNodeHeight;

			// Today is set before the first refresh, because RefreshData reads the working date
			// from this editor.
			dteWorkingDate.EditValue = DateTime.Now.Date;
			this.RefreshData();
		}

		private void treeUnlinked_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
		{
			// Root nodes are the booking headers built by PopulateLhTree, so each header row is 4
			// pixels taller than the others.
			if (e.Node.ParentNode == null)
			{
				e.NodeHeight = e.NodeHeight + 4;
			}
		}

		private void treeUnlinked_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (e.Node.ParentNode == null)
			{
				e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
				e.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			}
		}

		private void grdServiceRes_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		private void grdServiceRes_DragDrop(object sender, DragEventArgs e)
		{
			// Only leaf nodes carry a BookPerson in Tag, so dragging a booking or customer node
			// gives null. A drop outside any row also gives a null row, and in either case nothing
			// happens.
			CheckinListDTO.BookPerson draggedBookingPerson = (e.Data.GetData(typeof(TreeListNode)) as TreeListNode)?.Tag as CheckinListDTO.BookPerson;
			// The drag event gives screen coordinates, which are converted to grid client
			// coordinates for the hit test.
			Point pt = this.grdServiceRes.PointToClient(new Point(e.X, e.Y));
			DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)this.grdServiceRes.MainView;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gv.CalcHitInfo(pt);
			CheckinListDTO.ServiceResourceAvail serviceRes = gv.GetRow(hit.RowHandle) as CheckinListDTO.ServiceResourceAvail;

			if (draggedBookingPerson != null && serviceRes != null)
			{
				String m = "Move Booking:{0} {1} {2} {3} to Checkin #{4} ?".FormatEx(draggedBookingPerson.TourBookID, draggedBookingPerson.PersonName, draggedBookingPerson.OptionCode, draggedBookingPerson.OptionDetail, serviceRes.CheckinNum);
				if (NxDialogExtra.YesNo(this, m, "Add item to check in ?", true, null, null, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The current check-in record is fetched, the dragged person is appended and
					// the whole record is saved back. The list is then reloaded.
					var itemData = (CheckinServiceResourceDTO)App.Communication.PopulateAppDTO(new CheckinServiceResourceDTO());
					itemData.ServiceResAvailID = serviceRes.ServiceResAvailID;
					itemData = (CheckinServiceResourceDTO)App.Communication.DoAppRequest(itemData, AppRoutes.Application_GetCheckinServiceResAvail, true, true).ResponseDTO;

					itemData.BookPersonList.Add(new CheckinServiceResourceDTO.BookPerson { TourBookPersonID = draggedBookingPerson.TourBookPersonID });
					App.Communication.DoAppRequest(itemData, AppRoutes.Application_SetCheckinServiceResAvail, true, true);
					this.RefreshData();
				}
			}
		}

		private void grdServiceRes__RowColumnHit(object rowObj, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo)
		{
			// Only a click in the check-in number column of a row opens the edit dialog. The list
			// is refreshed however the dialog closes.
			if (rowObj is CheckinListDTO.ServiceResourceAvail checkin && hitInfo.Column == this.colCheckinNum)
			{
				using (CreateServiceResAvailForm form = new CreateServiceResAvailForm(checkin.ServiceResAvailID))
				{
					form.ShowDialog(this);
				}
				this.RefreshData();
			}
		}

		private void Functions_MenuClick(object sender, EventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			ResourceGridMenu menuAction = (ResourceGridMenu)item.Tag;
			switch (menuAction)
			{
				case ResourceGridMenu.Status:
					break;
				case ResourceGridMenu.Boarding_Pass:
					break;
			}
		}

		private void ConfigureControls(CheckinMetaDTO dto)
		{
			// This instance exists only so nameof can supply the property names Key and Value to
			// _SetDropList.
			var _ = new CheckinMetaDTO.KeyValuePair();
			this.grdServiceRes._SetDropList(this.colResourceID, dto.Resources, nameof(_.Key), nameof(_.Value));
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			RefreshData();
		}

		/// <summary>
		/// Fetches the check-in list for the working date asynchronously
		/// </summary>
		private void RefreshData()
		{

			var viewData = (CheckinListDTO)App.Communication.PopulateAppDTO(new CheckinListDTO());
			viewData.WorkingDate = dteWorkingDate.DateStart;
			// GetDTO_DoCompletedTask handles the response, and SetUiState is passed as the
			// UI-state callback.
			App.Threading.DoAppRequestAsync(viewData, AppRoutes.Application_GetCheckinList, GetDTO_DoCompletedTask, SetUiState);
		}

		private void SetUiState(bool enabled)
		{
		}
		private CheckinListDTO _CheckinListDTO;
		private void GetDTO_DoCompletedTask(AsyncTask asyncTask)
		{
			HttpRequest rq = (HttpRequest)asyncTask.ResponseObject;
			// A missing response raises an exception carrying the task's error text.
			if (rq == null || rq.ResponseDTO == null)
			{
				throw new System.Exception("No data returned: " + asyncTask.Error);
			}
			this._CheckinListDTO = (CheckinListDTO)rq.ResponseDTO;
			// The tree is rebuilt from the same DTO, so leaf Tags point at the same BookPerson
			// objects whose Selected flags btnCreateService_Click reads.
			this.grdServiceRes.DataSource = _CheckinListDTO.ServiceResourceAvailList;

			this.PopulateLhTree();
		}

		private void btnCreateService_Click(object sender, EventArgs e)
		{
			// The selection comes from the DTO's Selected flags, not the tree, and each refresh
			// replaces the DTO, which clears them.
			List<CheckinListDTO.BookPerson> selectedInterestedPeople = _CheckinListDTO.BookPersonList.Where(p => p.Selected).ToList();
			if (!selectedInterestedPeople.Any())
			{
				NxDialogExtra.Exclamation(App.Forms.MdiParent, "Please select item in the tree on the left hand side", "Cannot create Service Resource");
				return;
			}
			using (CreateServiceResAvailForm frmService = new CreateServiceResAvailForm(selectedInterestedPeople))
			{	
				frmService.ShowDialog(this);
			}
			RefreshData();
		}

		private void PopulateLhTree()
		{
			this.treeUnlinked.ClearNodes();
			// Groups persons by booking, then by name, then lists each of their items. For
			// example, booking 10 with two people holding two options each gives one root, two
			// customer nodes and four leaves.
			foreach (var booking in _CheckinListDTO.BookPersonList.Where(p=>p.ServiceResAvailID == 0 && p.IsActive).GroupBy(p => p.TourBookID))
			{
				TreeListNode root = treeUnlinked.AppendNode(null, null);
				root.SetValue(0, "Booking: " + booking.Key);
				foreach (var person1 in booking.GroupBy(p => p.PersonName))
				{
					TreeListNode node1 = treeUnlinked.AppendNode(null, root);
					node1.SetValue(0, "Customer: " + person1.Key);
					foreach (var opt in person1)
					{
						TreeListNode node2 = treeUnlinked.AppendNode(null, node1);
						node2.SetValue(0, opt.ProdComp + " " + opt.OptionCode + " " + opt.OptionDetail);
						node2.SetValue(1, opt.Note);
						node2.Tag = opt;
					}
				}
				root.ExpandAll();
			}
			this.treeUnlinked.Columns[1].Visible = false;
		}

		private void treeUnlinked_AfterCheckNode(object sender, NodeEventArgs e)
		{

			// A check applies to the node and every node below it, so checking a booking selects
			// all of its items; parent nodes are left unchanged.
			SetCheckedState(e.Node, e.Node.Checked);
		}

		private void SetCheckedState(TreeListNode node, bool isChecked)
		{
			node.Checked = isChecked;
			var bookPerson = node.Tag as CheckinListDTO.BookPerson;
			if (bookPerson != null)
			{
				bookPerson.Selected = isChecked;
			}

			// Recurses depth-first, setting the node first and then each child.
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				TreeListNode child = node.Nodes[i];
				SetCheckedState(child, isChecked);
			}
		}


	}
}
