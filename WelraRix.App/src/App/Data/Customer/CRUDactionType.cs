using WelraRix.DTO.System;

namespace WelraRix.App.Data.Customer
{
    /// <summary>
    /// The values that CustomerObj and its members and loyalty programs carry in CRUDaction; the
    /// numbers are those of AppBaseDTO.DbAction, which the server reads.
    /// </summary>
    public static class CRUDactionType
    {
        public const int Update = (int)AppBaseDTO.DbAction.Update;
        public const int Delete = (int)AppBaseDTO.DbAction.Delete;
    }
}
