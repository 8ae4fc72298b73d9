using System.Diagnostics;
using System.Windows.Forms;

namespace Thorlabs.TELDEVIA.ZalsaTia
{
    /// <summary>
    /// Selects how ReportMessage treats a message. Only values other than Log and Debug can show a
    /// dialog.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Use Log for messages that are not too important. The log may contain a large number of these messages.
        /// </summary>
        Log,

        /// <summary>
        /// Use Display for messages that would be good to see in the log, but in situations to make a noise in the GUI.
        /// </summary>
        Display,

        /// <summary>
        /// Use Debug for messages that would only be looked at if there was a problem.
        /// </summary>
        Debug,
    };

    /// <summary>
    /// Contains a way to report a message type anywhere in the codebase.
    /// </summary>
    public static class MessageReporter
    {
        /// <summary>
        /// ownerWindowOrNull may be null, in which case the dialog has no owner.
        /// Every message goes to the log (Trace): privateMessageOrNull where it is given, else publicMessage.
        /// </summary>
        public static void ReportMessage(Form ownerWindowOrNull, string publicMessage, string privateMessageOrNull, MessageType messageType)
        {   
            Trace.WriteLine(privateMessageOrNull ?? publicMessage, messageType.ToString());

            // Log and Debug end here with no dialog. Display, and any other value, go to the
            // default branch.
            switch (messageType)
            {
                case MessageType.Log:
                    break;

                case MessageType.Debug:
                    break;

                default:
                    // we can not poke around on a dead window, so we need to verify it is valid
                    if (ownerWindowOrNull == null || (!ownerWindowOrNull.IsDisposed && !ownerWindowOrNull.InvokeRequired))
                    {
                        // Shows only publicMessage, always with the caption "Error" and the error
                        // icon, whatever the message is.
                        MessageBox.Show(ownerWindowOrNull, publicMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
        }
    }
}
