using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
    /// <summary>
    /// A memo of key=value lines for the keys a kvp field lists: an empty memo is given a
    /// "key=" line for each key when it is entered.
    /// </summary>
    public class MemoKVP : MemoEdit
    {
        public List<string> KvpList { get; set; } = new List<string>();

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (string.IsNullOrEmpty(Text) && KvpList.Count > 0)
            {
                Text = string.Join(Environment.NewLine, KvpList.Select(p => p.Trim() + "="));
            }
        }
    }
}
