using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ThreeHeadedDog.Tests
{
    // Runs a test against the main window, shown as the program shows it, on its own STA thread
    static class Ui
    {
        public static readonly int GatewayPort = FreePort();

        static Ui()
        {
            // The update check reaches updates.example through the gateway stand-in, as the
            // start command sets it
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + GatewayPort + "/");
        }

        public static void Run(Action<ThreeHeadedDog> test)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new ThreeHeadedDog())
                    {
                        form.Show();
                        Application.DoEvents();
                        test(form);
                    }
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        // A control or field of the form
        public static T Get<T>(this Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static object Call(this Form form, string method, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        // Clicks a button on its tab, as a user does
        public static void Press(this Form form, string button)
        {
            var control = form.Get<Button>(button);
            Control page = control;
            while (!(page is TabPage))
            {
                page = page.Parent;
            }
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            control.PerformClick();
        }

        // Runs an action that opens modal windows, and gives what each one showed as it is closed:
        // its title, a new line, then its message (MessageBox) or its text (SyntaxForm). A Save
        // dialog is answered with saveAs when it is given.
        public static List<string> Dialogs(Action action, string saveAs = null)
        {
            var shown = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Button save = dialog.Controls.OfType<Button>().FirstOrDefault(button => button.Text == "Save");
                    if (saveAs != null && save != null)
                    {
                        dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = saveAs;
                        save.PerformClick();
                        continue;
                    }
                    object message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog);
                    shown.Add(dialog.Text + "\n" + (message ?? dialog.Controls.OfType<TextBox>().FirstOrDefault()?.Text));
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
