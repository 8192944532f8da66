/*
 * Static factories for the two canned error responses. Each sets the status code, the reason
 * phrase and a short plain-text body, all as strings.
 */
namespace ControlaxWin.SimpleHttpServer
{
    public class HttpBuilder
    {
        public static HttpResponse InternalServerError()
        {
            return new HttpResponse
            {
                ReasonPhrase = "InternalServerError",
                StatusCode = "500",
                ContentAsUTF8 = "Internal Server Error"
            };
        }

        public static HttpResponse NotFound()
        {
            return new HttpResponse
            {
                ReasonPhrase = "NotFound",
                StatusCode = "404",
                ContentAsUTF8 = "Not Found"
            };
        }
    }
}
