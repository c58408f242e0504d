/*
 * Holds a service ID, a day count and a start date kept as a string, so the date's format is not
 * checked here.
 */
namespace WelraRix.DTO.Application
{
    public class ServiceAvailBalanceCheckDTO : System.AppBaseDTO
    {
        public int ServiceID { get; set; }
        public int NumDays { get; set; }
        public string StartDate { get; set; }


        public ServiceAvailBalanceCheckDTO()
        {
        }
    }
}
