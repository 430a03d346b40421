// An HTTP answer of the stand-in (see Program.cs): status line text, body, content type and an optional cookie.
namespace StandIn
{
    public class Answer
    {
        public string Status;
        public string Body;
        public string Type;
        public string Cookie;

        public Answer(string status, string body, string type = "text/html")
        {
            Status = status;
            Body = body;
            Type = type;
        }
    }
}
