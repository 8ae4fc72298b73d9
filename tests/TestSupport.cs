using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Dialogs and the Trace listeners are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Thorlabs.TELDEVIA.ZalsaTia.Tests
{
    /// <summary>
    /// Collects what is written to System.Diagnostics.Trace while it is installed.
    /// </summary>
    sealed class TraceCapture : TraceListener
    {
        readonly StringBuilder text = new StringBuilder();

        public TraceCapture()
        {
            Trace.Listeners.Add(this);
        }

        public string Text => text.ToString();

        public override void Write(string message) => text.Append(message);

        public override void WriteLine(string message) => text.AppendLine(message);

        protected override void Dispose(bool disposing)
        {
            Trace.Listeners.Remove(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Runs an action while a Windows Forms timer closes each form that it opens.
    /// </summary>
    static class Dialogs
    {
        /// <returns>"caption|message" of each form closed</returns>
        public static List<string> CloseWhile(Action action)
        {
            var seen = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Mono's message box draws its text itself and keeps it in this property.
                        object message = form.GetType().GetProperty("UIAMessage", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                        seen.Add(form.Text + "|" + message);
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }
}
