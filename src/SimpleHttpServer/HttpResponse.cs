namespace ControlaxWin.SimpleHttpServer
{
    /// <summary>
    /// An HTTP reply as HttpBuilder fills it: status code, reason phrase and a plain-text body.
    /// </summary>
    public class HttpResponse
    {
        public string StatusCode { get; set; }

        public string ReasonPhrase { get; set; }

        public string ContentAsUTF8 { get; set; }
    }
}
