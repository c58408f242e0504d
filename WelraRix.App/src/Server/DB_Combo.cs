/*
 * Defines string constants for combo fields, each equal to its own name, so code can refer to a
 * field by a compiler-checked identifier.
 */
namespace WelraRix.Server
{
    public class DB_Combo
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string Name = "Name";
        public const string Code = "Code";
        public const string ComboTypeE = "ComboTypeE";
        public const string Description = "Description";
        public const string MaxTimeGap = "MaxTimeGap";
        public const string Savings = "Savings";
        public const string Active = "Active";
    }
}
