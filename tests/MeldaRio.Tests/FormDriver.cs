using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeldaRio.Tests
{
    /// <summary>
    /// Drives the program's real main form as a user would: finds controls by Name, clicks them,
    /// and answers the message boxes and file dialogs that come up (PLATFORM.md fact 8).
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        public readonly frmMailBoxFrdm Form;
        /// <summary>The text of every message box shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers for the next message boxes; OK when empty.</summary>
        public readonly Queue<DialogResult> Replies = new Queue<DialogResult>();
        /// <summary>Called with a message box's text before it is answered.</summary>
        public Action<string> OnMessage;
        /// <summary>The path the next file dialog is given, or null to cancel it.</summary>
        public readonly Queue<string> Files = new Queue<string>();
        private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 40 };

        public FormDriver()
        {
            dialogTimer.Tick += AnswerDialogs;
            dialogTimer.Start();
            Form = new frmMailBoxFrdm();
            Form.Show();
            Pump(200);
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Tab(string name)
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(name);
            Pump(50);
        }

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
            Pump(50);
        }

        public void Menu(string name)
        {
            Func<ToolStripItemCollection, IEnumerable<ToolStripMenuItem>> all = null;
            all = items => items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(all(i.DropDownItems)));
            all(Get<MenuStrip>("menuStrip2").Items).Single(i => i.Name == name).PerformClick();
            Pump(50);
        }

        public void Type(string name, string text)
        {
            Get<Control>(name).Text = text;
            Pump(10);
        }

        /// <summary>Lets the form handle its events for a while.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end);
        }

        /// <summary>Pumps events until the condition holds; fails after the timeout.</summary>
        public static void WaitUntil(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Runs this test program as its own process (see Program) and returns what it printed.</summary>
        public static string RunProgram(string arguments)
        {
            string program = typeof(FormDriver).Assembly.Location;
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(program)
            };
            // A temp folder of its own, so that its board drive stand-in (stubs/DriveInfo.cs) is
            // not the one this process serves.
            string temp = Path.Combine(Path.GetTempPath(), "MeldaRio program");
            Directory.CreateDirectory(temp);
            start.EnvironmentVariables["TMPDIR"] = temp;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList())
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    string message = (string)text.GetValue(dialog);
                    Messages.Add(message);
                    OnMessage?.Invoke(message);
                    dialog.DialogResult = Replies.Count > 0 ? Replies.Dequeue() : DialogResult.OK;
                    continue;
                }
                List<Control> controls = All(dialog).ToList();
                Button accept = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK");
                ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                string file = Files.Count > 0 ? Files.Dequeue() : null;
                if (file == null || accept == null)
                {
                    dialog.DialogResult = DialogResult.Cancel;
                }
                else if (fileName != null)
                {
                    fileName.Text = file;
                    accept.PerformClick();
                }
                else
                {
                    // A folder browser: its tree view takes the path to select.
                    Control tree = controls.Single(c => c is TreeView);
                    tree.GetType().GetProperty("SelectedPath", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(tree, file);
                    accept.PerformClick();
                }
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Form.Close();
                Pump(50);
                Form.Dispose();
            }
            dialogTimer.Dispose();
        }
    }
}
