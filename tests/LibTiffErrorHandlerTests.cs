/*
 * Feeds LibTiff a text file in place of a TIFF and checks that, with the handler installed, the
 * error text lands in Trace and nothing reaches standard error.
 */
using System;
using System.IO;
using BitMiracle.LibTiff.Classic;
using Xunit;

namespace Thorlabs.TELDEVIA.ZalsaTia.Tests
{
    public class LibTiffErrorHandlerTests
    {
        [Fact]
        public void LibTiffErrorsGoToTheLogNotTheConsole()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "this is not a TIFF file");
            TextWriter console = Console.Error;
            var error = new StringWriter();
            // SetErrorHandler returns the handler it replaces; finally restores it because the
            // handler is process-wide.
            TiffErrorHandler previous = Tiff.SetErrorHandler(new LibTiffErrorHandler());
            try
            {
                using (var log = new TraceCapture())
                {
                    // Standard error is redirected inside the capture, so any console write would
                    // show up in error.
                    Console.SetError(error);
                    Assert.Null(Tiff.Open(path, "r"));

                    Assert.Equal("", error.ToString());
                    Assert.Contains("Log: Error! Method:", log.Text);
                    Assert.Contains("Not a TIFF", log.Text);
                }
            }
            finally
            {
                Console.SetError(console);
                Tiff.SetErrorHandler(previous);
                File.Delete(path);
            }
        }
    }
}
