// Stand-in for DevExpress.XtraTreeList.Menu (not served here): the context menu a TreeList offers through
// its PopupMenuShowing event.
using DevExpress.Utils.Menu;

namespace DevExpress.XtraTreeList.Menu
{
    public enum TreeListMenuType { Column, Footer, Summary, Node, User }

    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList, TreeListMenuType menuType)
        {
            TreeList = treeList;
            MenuType = menuType;
        }

        public TreeList TreeList { get; }
        public TreeListMenuType MenuType { get; }
    }
}
