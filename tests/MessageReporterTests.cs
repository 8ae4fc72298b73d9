/*
 * Checks both report types: Display shows the public text in an Error dialog and logs only the
 * private text, while Log opens no dialog and logs the public text.
 */
using Xunit;

namespace Thorlabs.TELDEVIA.ZalsaTia.Tests
{
    public class MessageReporterTests
    {
        [Fact]
        public void DisplayShowsPublicTextAndLogsPrivateText()
        {
            using (var log = new TraceCapture())
            {
                // Each closed dialog is recorded as caption|message, so "Error|public text" means
                // the caption was Error.
                var dialogs = Dialogs.CloseWhile(() => MessageReporter.ReportMessage(null, "public text", "private text", MessageType.Display));

                Assert.Equal(new[] { "Error|public text" }, dialogs);
                Assert.Contains("Display: private text", log.Text);
                Assert.DoesNotContain("public text", log.Text);
            }
        }

        [Fact]
        public void LogShowsNoDialogAndLogsPublicTextWithoutPrivate()
        {
            using (var log = new TraceCapture())
            {
                var dialogs = Dialogs.CloseWhile(() => MessageReporter.ReportMessage(null, "public text", null, MessageType.Log));

                Assert.Empty(dialogs);
                Assert.Contains("Log: public text", log.Text);
            }
        }
    }
}
