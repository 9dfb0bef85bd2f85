/*
 * Runs test bodies against a fresh NeuralNetworkForm on its own STA thread, and offers helpers to
 * find controls by name, set their text, tick boxes and click buttons. Run creates the driver,
 * shows the form and calls the body. It records any exception, closes every open form, and then
 * rethrows on the caller's thread. Click selects the tab holding the button and presses it, while
 * a 200 ms WinForms timer types queued paths into the file dialogs that open. Descendants and
 * Ancestors walk the control tree for these lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace GPSLearning.Tests
{
    /// <summary>
    /// Drives the main form as a user does: boxes and options by control name, buttons clicked on
    /// their own tab, file dialogs answered by typing a path and pressing the dialog's button.
    /// </summary>
    internal sealed class FormDriver
    {
        /// <summary>
        /// The form is built in the field initializer, so a driver has to be constructed on the STA
        /// thread, as Run does.
        /// </summary>
        public readonly NeuralNetworkForm Form = new NeuralNetworkForm();

        /// <summary>Runs a test body on one UI thread, as the program's Main does.</summary>
        public static void Run(Action<FormDriver> body)
        {
            Exception error = null;
            // The body's exceptions are caught inside the thread, because an exception left
            // unhandled on a worker thread ends the process instead of failing one test.
            Thread thread = new Thread(() =>
            {
                FormDriver driver = null;
                try
                {
                    driver = new FormDriver();
                    driver.Form.Show();
                    body(driver);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // Forms are closed even after a failure. The loop runs over a ToList copy because
                // closing a form changes Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
            });
            // WinForms controls and the common file dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Capture(...).Throw keeps the stack trace from the UI thread, so the failure points
            // to where the body failed.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Get<T>(string name) where T : Control
        {
            // Find searches nested children as well. Single throws when the name matches no
            // control or more than one, so a renamed or duplicated control fails at once.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Log
        {
            get { return Get<TextBox>("txtTrainingInfo").Text; }
        }

        public string Status
        {
            get { return Get<Label>("lblStatus").Text; }
        }

        public FormDriver Set(string name, string text)
        {
            Get<Control>(name).Text = text;
            return this;
        }

        public FormDriver Check(string name, bool value)
        {
            Get<CheckBox>(name).Checked = value;
            return this;
        }

        /// <summary>Shows the button's tab and clicks it; each path answers the next file dialog.</summary>
        public FormDriver Click(string name, params string[] dialogAnswers)
        {
            Button button = Get<Button>(name);
            // The button's nearest TabPage is made the selected tab before the click. First throws
            // if the button lies on no tab page.
            Get<TabControl>("tabControl1").SelectedTab = Ancestors(button).OfType<TabPage>().First();
            Click(button, dialogAnswers);
            return this;
        }

        /// <summary>
        /// PerformClick runs the handler synchronously. A modal dialog it opens runs its own
        /// message loop, in which this timer still ticks, so the dialogs are answered while the
        /// handler waits.
        /// </summary>
        public static void Click(Button button, params string[] dialogAnswers)
        {
            Assert(button.Enabled, button.Name + " is disabled");
            Queue<string> answers = new Queue<string>(dialogAnswers);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The last open form whose type name contains "DialogForm" is taken as the dialog.
                // A tick with no such dialog or no answer left does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName.Contains("DialogForm"));
                if (dialog == null || answers.Count == 0)
                    return;
                // The editable ComboBox of exactly that type is the file-name box. The dialog's
                // accept button then confirms the typed path.
                Descendants(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = answers.Dequeue();
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            button.PerformClick();
            // The timer is disposed once the click returns, so it cannot answer a later dialog.
            timer.Dispose();
            // Answers left over mean the click opened fewer dialogs than paths were given.
            Assert(answers.Count == 0, "a file dialog was not shown");
            // Queued messages are handled here before the test reads the form.
            Application.DoEvents();
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            // Depth first: each child is yielded before its own children.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child))
                    yield return c;
            }
        }

        private static IEnumerable<Control> Ancestors(Control control)
        {
            // Starts at the parent, so the control itself is not yielded.
            for (Control c = control.Parent; c != null; c = c.Parent)
                yield return c;
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }
}
