using WelraRix.DTO.Public;

namespace WelraRix.Components.Interfaces
{
    /// <summary>
    /// Sends public DTOs to another operator's server through the Director (App.Director); the
    /// DTO's Redirection* fields name the server and the online account.
    /// </summary>
    public interface IDtoRouter
    {
        ReservationDTO GetBooking(ReservationDTO booking);

        ReservationDTO SaveBooking(ReservationDTO booking);

        ReservationDTO GetTemplateBooking(ReservationDTO booking);

        OperatorInfoDTO GetOperatorInfo(OperatorInfoDTO operatorInfo);

        AvailabilityDTO GetAvailability(AvailabilityDTO availability);
    }
}
