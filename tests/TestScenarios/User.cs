using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QBConversionTool;

namespace TestScenarios
{
    /// <summary>
    /// Plays the user of the forms that the code under test opens on this thread: each time another
    /// form comes on top, it notes the form and hands it to the next of the given steps, or, when
    /// none is left, dismisses it.
    /// </summary>
    public sealed class User : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly Queue<Action<Form>> steps;
        private Form last;
        public readonly List<string> Seen = new List<string>();
        // Told of each form as it is noted
        public Action<string> Noted = delegate { };

        public User(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            Form top = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form.Visible)
                {
                    top = form;
                }
            }
            if (top == null || top == last)
            {
                return;
            }
            last = top;
            string description = Describe(top);
            Seen.Add(description);
            Noted(description);
            Action<Form> step = steps.Count > 0 ? steps.Dequeue() : Dismiss;
            top.BeginInvoke(new Action(() =>
            {
                try
                {
                    step(top);
                }
                catch (Exception ex)
                {
                    Seen.Add("Failed: " + ex.Message);
                    Dismiss(top);
                }
            }));
        }

        /// <summary>
        /// An error dialog by its problem text, a message box as such, any other form by its name.
        /// </summary>
        public static string Describe(Form form)
        {
            ErrorDialog error = form as ErrorDialog;
            if (error != null)
            {
                return "ErrorDialog: " + error.labelProblem.Text.Replace('\n', ' ');
            }
            return form.GetType().Name == "MessageBoxForm" ? "MessageBox" : form.Name;
        }

        /// <summary>
        /// The status screen offers no way out: the conversion closes it, so it is left to that.
        /// </summary>
        public static void Dismiss(Form form)
        {
            if (form is ErrorDialog)
            {
                Click("buttonOK")(form);
            }
            else if (!(form is WizStatus))
            {
                form.Close();
            }
        }

        public static Action<Form> Click(string button)
        {
            return form => ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        public static readonly Action<Form> Next = Click("buttonNext");
        public static readonly Action<Form> Back = Click("buttonBack");

        public static Action<Form> Type(string box, string text)
        {
            return form => form.Controls.Find(box, true)[0].Text = text;
        }

        // The steps one after the other on the same form
        public static Action<Form> Then(params Action<Form>[] steps)
        {
            return form => Array.ForEach(steps, step => step(form));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
