/*
 * Runs a test action against a live Form1 on a new STA thread, collecting console output and
 * message box texts, then rethrows any failure on the calling thread. The static constructor does
 * its setup once, before the first run. Find and Click let the action reach nested controls by
 * name and raise their Click handlers without real input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoPPTGraph.Tests
{
    // Shows Form1 on a UI thread of its own, as the program does, and drives its controls through their own events.
    // MessageBox.Show blocks under Mono: a timer on the UI thread closes each one and keeps its text.
    static class FormDriver
    {
        /// <summary>
        /// Cleared at the start of each Run; this shared static state is why test parallelization
        /// is disabled.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        public static readonly string Data = AppDomain.CurrentDomain.BaseDirectory;

        static FormDriver()
        {
            JetOleDb.ExcelFactory.Register();
            // Form1 opens Template.pot beside the program; under the test runner that is the test host's folder.
            File.Copy(Path.Combine(Data, "Template.pot"), Path.Combine(Application.StartupPath, "Template.pot"), true);
        }

        public static string Run(Action<Form1> act)
        {
            Messages.Clear();
            StringWriter output = new StringWriter();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                TextWriter console = Console.Out;
                // Console.SetOut is process-wide, so the finally block restores the previous
                // writer for later runs.
                Console.SetOut(output);
                try
                {
                    using (Form1 form = new Form1())
                    using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        timer.Tick += (sender, e) => CloseMessageBoxes();
                        timer.Start();
                        form.Show();
                        act(form);
                    }
                }
                catch (Exception e) { error = e; }
                finally { Console.SetOut(console); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join waits until act returns and the form is disposed; a captured exception is
            // wrapped, keeping it as InnerException.
            thread.Join();
            if (error != null)
                throw new Exception("Form1 failed", error);
            // Normalizing line endings lets expected text compare equally across platforms.
            return output.ToString().Replace("\r\n", "\n");
        }

        public static T Find<T>(Form1 form, string name) where T : Control
        {
            // Searches all descendants; the first match wins, and a missing name throws an index
            // exception.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form1 form, string name)
        {
            // OnClick is protected, so it is called through reflection to raise the control's
            // Click handlers.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Control>(form, name), new object[] { EventArgs.Empty });
        }

        private static void CloseMessageBoxes()
        {
            // ToList copies the collection first because Close changes OpenForms during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
            {
                if (box.GetType().Name != "MessageBoxForm")
                    continue;
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        }
    }
}
