/*
 * Declares five string constants, each valued with its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TextMessageTemplate
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string TemplateTypeE = "TemplateTypeE";
        public const string TemplateName = "TemplateName";
        public const string TemplateFormat = "TemplateFormat";
        public const string Active = "Active";
    }
}
