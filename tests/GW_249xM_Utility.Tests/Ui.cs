using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GW_249xM_Utility.Tests
{
    /// <summary>
    /// Reaches the private controls and handlers of a form, and answers the modal forms (file
    /// dialogs, message boxes, Form_ModbusCommands) that an action opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static Ui()
        {
            // Mono's file dialog refuses a typed path while the Desktop folder it remembers is missing.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        /// <summary>Invokes a wired handler of form, as its control (sender, else form) raises it.</summary>
        public static void Call(object form, string handler, object args, object sender = null)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { sender ?? form, args });
        }

        /// <summary>Types text into a grid cell as the user does: edit, type, leave.</summary>
        public static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        public static Form_Main NewMain()
        {
            Form_Main main = new Form_Main();
            main.Show();
            return main;
        }

        /// <summary>
        /// Runs action while a timer hands each modal form that comes up to the next answer, in
        /// order; a form comes up again for the next answer when a message box over it closes and
        /// its own answer has ended. A form with no answer left gets its first button or is
        /// closed. Returns the texts of the message boxes seen.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> messages = new List<string>();
            Form last = null;
            int next = 0;
            Exception failure = null;
            HashSet<Form> running = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || top == last || running.Contains(top))
                    return;
                last = top;
                FieldInfo text = top.GetType().GetField("msgbox_text", Private);
                if (text != null)
                    messages.Add((string)text.GetValue(top));
                Action<Form> answer = next < answers.Length ? answers[next++] : Dismiss;
                top.BeginInvoke((Action)(() =>
                {
                    running.Add(top);
                    try
                    {
                        answer(top);
                    }
                    catch (Exception ex)
                    {
                        // Closes the form, so that a failed answer ends the action instead of hanging it.
                        failure = failure ?? ex;
                        top.Close();
                    }
                    running.Remove(top);
                }));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
                throw new Exception("An answer failed", failure);
            Assert.Equal(answers.Length, next);
            return messages;
        }

        static void Dismiss(Form form)
        {
            Button first = Buttons(form).FirstOrDefault();
            if (first != null && form.GetType().Name == "MessageBoxForm")
                first.PerformClick();
            else
                form.Close();
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        static IEnumerable<Button> Buttons(Form form)
        {
            return All(form).OfType<Button>();
        }

        /// <summary>Clicks the button with this text ("OK", "Cancel") in a message box.</summary>
        public static Action<Form> Press(string button)
        {
            return form => Buttons(form).First(b => b.Text == button).PerformClick();
        }

        /// <summary>Answers a Mono file dialog with a full path and its Open or Save button.</summary>
        public static Action<Form> File(string path)
        {
            return form =>
            {
                All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Buttons(form).First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }
    }
}
