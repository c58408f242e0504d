/*
 * Declares nine string constants, listed alphabetically, each valued with its own identifier.
 * There are separate constants for DateAdded and DateEdited.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_SignedAgreement
    {
        public const string Agreement = "Agreement";
        public const string Context = "Context";
        public const string DateAdded = "DateAdded";
        public const string DateEdited = "DateEdited";
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string NxID = "NxID";
        public const string PrimaryKey = "PrimaryKey";
        public const string Signature = "Signature";
    }
}
