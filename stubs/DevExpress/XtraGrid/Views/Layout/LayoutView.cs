// Stand-in for DevExpress.XtraGrid.Views.Layout (not served here): LayoutView, a card view; here its rows are
// shown as a plain grid of its columns. Its card template (LayoutViewCard, LayoutViewField) is kept for the
// designer only.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView
    {
        public LayoutView()
        {
            // The card field event is relayed from the inherited cell style event, so its handlers
            // get the same row handle, column and appearance object as that event carries.
            RowCellStyle += (s, e) => CustomFieldValueStyle?.Invoke(this, new LayoutViewFieldValueStyleEventArgs(e.RowHandle, e.Column, e.Appearance));
        }

        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();
        public LayoutViewOptionsBehavior OptionsBehavior { get; } = new LayoutViewOptionsBehavior();
        public LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewHiddenItems HiddenItems { get; } = new LayoutViewHiddenItems();
        public LayoutViewCard TemplateCard { get; set; }
        public Size CardMinSize { get; set; }
        public int CardVertInterval { get; set; }

        public event LayoutViewFieldValueStyleEventHandler CustomFieldValueStyle;

        private bool fieldsPlaced;

        /// <summary>
        /// A card field is shown where the template card holds it (LayoutViewColumn.Visible follows
        /// its LayoutViewField); those in HiddenItems stay hidden. Done once, when the designer's
        /// setup ends.
        /// </summary>
        protected override void OnUnlocked()
        {
            if (!fieldsPlaced && TemplateCard != null)
            {
                fieldsPlaced = true;
                foreach (var c in Columns.OfType<DevExpress.XtraGrid.Columns.LayoutViewColumn>().Where(c => c.LayoutViewField != null && TemplateCard.Items.Contains(c.LayoutViewField)))
                {
                    c.Visible = true;
                }
            }
            base.OnUnlocked();
        }

        internal override bool AllowEditing
        {
            get { return OptionsBehavior.Editable; }
        }

        internal override bool AllowSortOn
        {
            get { return OptionsCustomization.AllowSort; }
        }
    }

    public class LayoutViewAppearances
    {
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
    }

    public class LayoutViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class LayoutViewOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>
    /// None of these options is read in this file: DevExpress lays out cards by ViewMode,
    /// CardArrangeRule and DefaultColumnCount, but this stub shows rows as a plain grid.
    /// </summary>
    public class LayoutViewOptionsView
    {
        public GridAnimationType AnimationType { get; set; }
        public LayoutCardArrangeRule CardArrangeRule { get; set; }
        public int DefaultColumnCount { get; set; }
        public DefaultBoolean PartialCardsSimpleScrolling { get; set; }
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; }
    }

    public class LayoutViewHiddenItems : Collection<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem i in items)
            {
                Add(i);
            }
        }
    }

    public class LayoutViewCard : LayoutControlGroup
    {
    }

    public class LayoutViewField : LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
    }

    public enum LayoutCardArrangeRule
    {
        ShowWholeCards,
        AllowPartialCards
    }

    public enum LayoutViewMode
    {
        SingleRecord,
        Row,
        Column,
        MultiRow,
        MultiColumn,
        Carousel
    }
}
