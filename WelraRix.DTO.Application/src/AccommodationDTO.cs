/*
 * An empty BaseDTO subclass that adds no members or behaviour.
 */
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application {
    public class AccommodationDTO : BaseDTO {
        public AccommodationDTO() {
        }
    }
}
