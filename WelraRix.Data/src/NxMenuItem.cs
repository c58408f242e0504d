/*
 * Plain settable properties for one menu entry with no logic, so strings start null and
 * MenuEnabled starts false.
 */
namespace WelraRix.Data {
    public class NxMenuItem {
        public int SysMenuID { get; set; }
        public string ProgModule { get; set; }
        public string ProgCode { get; set; }
        public string MenuData { get; set; }
        public string HotKey { get; set; }
        public bool MenuEnabled { get; set; }
    }
}
