/*
 * Holds one option of a key/value list with two extra data strings, an optional contact key, and
 * flags marking it inactive or default.
 */
namespace WelraRix.App.App_API.DynamicForms
{
    public class ListItemModel
    {
        public int? Key { get; set; }
        public string Value { get; set; }
        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public int? Fk_Contact { get; set; }

        public bool Invalid { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>
        /// Inactive entries get a suffix for display, so Value "Red" with Invalid true shows "Red
        /// (inactive)"; ToString still returns the bare Value.
        /// </summary>
        public string DisplayName => this.Invalid ? $"{this.Value} (inactive)" : this.Value;
        public override string ToString()
        {
            return this.Value;
        }
    }
}
