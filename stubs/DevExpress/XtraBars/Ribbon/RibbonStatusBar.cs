// Stand-in for DevExpress.XtraBars.Ribbon (not served here): RibbonStatusBar, a StatusStrip showing its item
// links as buttons.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles
    {
        Default,
        Large,
        SmallWithText,
        SmallWithoutText,
        All
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks.CollectionChanged += (s, e) => Rebuild();
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        private void Rebuild()
        {
            Items.Clear();
            foreach (var link in ItemLinks)
            {
                // An item set to OnlyInCustomizing still gets a button here, whereas DevExpress
                // shows it only while customizing.
                if (!link.Visible || link.Item.Visibility == BarItemVisibility.Never)
                {
                    continue;
                }
                var l = link;
                var button = new ToolStripButton(l.Item.Caption, l.ImageOptions.Image ?? l.Item.ImageOptions.Image)
                {
                    DisplayStyle = l.UserRibbonStyle == RibbonItemStyles.SmallWithoutText ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText,
                    Enabled = l.Item.Enabled
                };
                button.Click += (s, e) => l.Item.OnClick(l);
                Items.Add(button);
            }
        }
    }
}
