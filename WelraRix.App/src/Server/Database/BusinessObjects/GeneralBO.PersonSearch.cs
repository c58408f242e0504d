namespace WelraRix.Server.Database.BusinessObjects
{
    public partial class GeneralBO
    {
        /// <summary>
        /// One row of the aviation person search (AviationAPI.Get_PersonSearch). No screen reads its fields yet.
        /// </summary>
        public class PersonSearch
        {
            public int Fk_Person { get; set; }
            public string PersonName { get; set; }
        }
    }
}
