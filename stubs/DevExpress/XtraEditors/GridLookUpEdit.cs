// Stand-in for DevExpress.XtraEditors (not served here): GridLookUpEdit, a lookup whose popup shows the visible
// columns of its PopupView (a grid view) over the data source's rows.
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName { get { return "GridLookUpEdit"; } }

        public GridView PopupView { get; set; }

        internal override string DisplayFieldName
        {
            get
            {
                if (DisplayMember.Length > 0 || PopupView == null)
                {
                    return base.DisplayFieldName;
                }
                var first = PopupView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault();
                return first != null ? first.FieldName : base.DisplayFieldName;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new GridLookUpEdit();
            edit.AttachProperties(this);
            return edit;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemGridLookUpEdit();
        }

        public new RepositoryItemGridLookUpEdit Properties
        {
            get { return (RepositoryItemGridLookUpEdit)base.Properties; }
            set { AttachProperties(value); }
        }

        protected override bool ShowPopupHeader
        {
            get { return Properties.PopupView != null; }
        }

        /// <summary>
        /// DevExpress hosts a real grid that shows PopupView in the popup; this stub keeps only the
        /// field name and caption of each visible column, in VisibleIndex order, using the field
        /// name when the caption is empty. The view's sorting, filtering and formatting therefore
        /// have no effect in this popup.
        /// </summary>
        protected override List<KeyValuePair<string, string>> GetPopupColumns()
        {
            var cols = new List<KeyValuePair<string, string>>();
            if (Properties.PopupView != null)
            {
                foreach (var c in Properties.PopupView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    cols.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
                }
            }
            return cols.Count > 0 ? cols : base.GetPopupColumns();
        }
    }
}
