/*
 * One error record as plain text fields, written to and read from XML log files and mapped onto
 * the Director upload.
 */
namespace WelraRix.App.Helpers 
{
    public class LogError
    {
        public string Type { get; set; }
        public string Version { get; set; }
        public string OccurredAt { get; set; }
        public string Server { get; set; }
        public string User { get; set; }
        public string Machine { get; set; }

        public string Error { get; set; }
        public string CallStack { get; set; }
    }
}
