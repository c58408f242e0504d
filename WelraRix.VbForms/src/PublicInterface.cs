/*
 * Creates one Controller at construction and exposes it through a settable property.
 */
namespace WelraRix.VbForms
{
    public class PublicInterface
    {
        public PublicInterface()
        {
            AppController = new Controller();
        }

        public Controller AppController { get; set; }
    }
}
