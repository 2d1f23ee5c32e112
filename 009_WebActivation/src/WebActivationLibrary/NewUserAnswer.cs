/*
 * Holds the server's registration reply; IsSuccess is true only when status is 1.
 */
namespace ServiceTool.WebActivation
{
    public class NewUserAnswer
    {
        public int status { get; set; }
        public string message { get; set; }
        public string registrationid { get; set; }

        public bool IsSuccess => status == 1;
    }
}
