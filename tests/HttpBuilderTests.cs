using ControlaxWin.SimpleHttpServer;
using Xunit;

namespace ControlaxWin.Tests
{
    public class HttpBuilderTests
    {
        [Fact]
        public void ErrorRepliesCarryTheirOwnStatus()
        {
            var notFound = HttpBuilder.NotFound();
            // The reason phrase has no spaces; the body is the same words spaced out.
            Assert.Equal(new[] { "404", "NotFound", "Not Found" }, new[] { notFound.StatusCode, notFound.ReasonPhrase, notFound.ContentAsUTF8 });

            var serverError = HttpBuilder.InternalServerError();
            Assert.Equal(new[] { "500", "InternalServerError", "Internal Server Error" }, new[] { serverError.StatusCode, serverError.ReasonPhrase, serverError.ContentAsUTF8 });
        }
    }
}
