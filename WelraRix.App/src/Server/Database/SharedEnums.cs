/*
 * Collects enums shared across tables: account type, gender, online policy and sale type codes.
 * Each member carries an explicit number, so stored values stay fixed if members are reordered.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class SharedEnums
    {
        public enum eAccountType
        {
            Undefined = 0,
            Debtor = 10,
            Creditor = 20,
            Deposit = 30,
            Cash = 40,
            Internal = 50,
        };
        public enum eGender
        {
            Undefined = 0,
            Male = 1,
            Female = 2,
        };
        /// <summary>
        /// Uses the same numbers as the per-class eOnlinePolicy enums. Here 20, 30 and 40 are named
        /// Partner, Agent and Website, so converting from one to another works by casting through
        /// int.
        /// </summary>
        public enum eOnlinePolicy
        {
                Inactive = 0,
                Internal = 10,
                [Description("Partner / Trusted agent")]
            Partner  = 20,
                [Description("Agent")]
            Agent = 30,
                [Description("Website")]
            Website = 40,
        };
        public enum eSaleType
        {
            Undefined = 0,
            Unknown = 5,
            AgentAll = 10,
            Referral = 20,
            Deposit = 30,
            Direct = 40
        };
    }
}
