using ControlaxWin.Helpers;
using System;
using System.IO;
using Xunit;

namespace ControlaxWin.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void InfoAppendsTheFormattedLine()
        {
            var message = Guid.NewGuid().ToString();
            // The embedded line break must be written as is, inside one entry.
            Logger.GetInstance().Info("Fatal Error: {0} \r\n{1}", message, "trace");
            Logger.GetInstance().Info("next");

            var text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControlaxWin.log"));
            Assert.Contains($" Fatal Error: {message} \r\ntrace{Environment.NewLine}", text);
            // The later call's line must end the file, so each call appends.
            Assert.EndsWith($" next{Environment.NewLine}", text);
        }
    }
}
