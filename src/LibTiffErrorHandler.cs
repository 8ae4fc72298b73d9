/*
 * Routes LibTiff.Net error and warning callbacks into the program's log. Each of the four
 * overrides builds a heading that names the method when one is given, then appends the formatted
 * message. Every result is reported with MessageType.Log, so it is written to Trace and never
 * opens a dialog.
 */
using BitMiracle.LibTiff.Classic;

namespace Thorlabs.TELDEVIA.ZalsaTia
{
    public class LibTiffErrorHandler : TiffErrorHandler
    {
        #region Overrides of TiffErrorHandler

        public override void ErrorHandler(Tiff tif, string method, string format, params object[] args)
        {
            // With method "ReadDir", format "bad tag {0}" and args {5}, the result is "Error!
            // Method: ReadDir\nbad tag 5". string.Format throws if format is null or refers to an
            // argument index that args lacks.
            string errmsg = (method != null) ? ("Error! Method: " + method + "\n") : "Error!\n";
            errmsg += string.Format(format, args);

            // No owner window is given, and the same text serves as both the public and the
            // private message.
            MessageReporter.ReportMessage(null, errmsg, errmsg, MessageType.Log);
        }

        public override void ErrorHandlerExt(Tiff tif, object clientData, string method, string format, params object[] args)
        {
            string errmsg = (method != null) ? ("Error! Method: " + method + "\n") : "Error!\n";
            // The clientData argument is never read; only a note saying it was ignored is
            // appended.
            errmsg += string.Format(format, args) + "\nIgnoring client data.";

            MessageReporter.ReportMessage(null, errmsg, errmsg, MessageType.Log);
        }

        public override void WarningHandler(Tiff tif, string method, string format, params object[] args)
        {
            string warnmsg = (method != null) ? ("Warning! Method: " + method + "\n") : "Warning!\n";
            warnmsg += string.Format(format, args);

            MessageReporter.ReportMessage(null, warnmsg, warnmsg, MessageType.Log);
        }

        public override void WarningHandlerExt(Tiff tif, object clientData, string method, string format, params object[] args)
        {
            string warnmsg = (method != null) ? ("Warning! Method: " + method + "\n") : "Warning!\n";
            warnmsg += string.Format(format, args) + "\nIgnoring client data.";

            MessageReporter.ReportMessage(null, warnmsg, warnmsg, MessageType.Log);
        }

        #endregion
    }
}
