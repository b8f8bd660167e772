using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Every test changes the working folder and binds UDP port 10005, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENVOVIK.Tests
{
    /// <summary>
    /// Form1 begun behind the licence check: OnLoad does not raise Load, so Form1_Load and its
    /// mac.htp check never run, unless a test asks for Load. FormClosing is never raised, as
    /// Form1_Closing ends in Environment.Exit. The form's own members are reached by name.
    /// </summary>
    public class TestForm : Form1
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly bool raiseLoad;

        public TestForm(bool raiseLoad)
        {
            this.raiseLoad = raiseLoad;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (raiseLoad)
                base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Members).GetValue(this);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, Members).SetValue(this, value);
        }

        public void Call(string name, params object[] args)
        {
            typeof(Form1).GetMethod(name, Members).Invoke(this, args);
        }

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        /// <summary>
        /// A double-click, as the user gives it, on one of the form's controls.
        /// </summary>
        public void DoubleClick(string name)
        {
            typeof(Control).GetMethod("OnDoubleClick", Members).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });
        }
    }

    /// <summary>
    /// Each test runs in a new temporary working folder that holds the LED images and the
    /// sounds, with a shown TestForm. Modal dialogs are answered from a timer on the UI thread,
    /// and their captions are kept in Dialogs.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        // The colours of the red and grey LED images.
        protected static readonly int Red = Color.FromArgb(220, 0, 0).ToArgb();
        protected static readonly int Grey = Color.FromArgb(128, 128, 128).ToArgb();

        protected readonly string Folder;
        protected readonly TestForm Form;
        protected readonly List<string> Dialogs = new List<string>();
        protected DialogResult Answer = DialogResult.OK;
        private readonly string previousFolder;
        private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };

        protected FormTest(bool raiseLoad = false)
        {
            previousFolder = Environment.CurrentDirectory;
            Folder = Path.Combine(Path.GetTempPath(), "zenvovik-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "LED_RED.png", "LED_GREEN.png", "grey-led-md.png", "warning1.wav", "Beep.wav" })
                File.Copy(Path.Combine(bin, file), Path.Combine(Folder, file));
            Environment.CurrentDirectory = Folder;
            // As Form1_Load sets them.
            Form1.delete_file_in_days = -30;
            Form1.strRedLEDPath = Path.Combine(Folder, "LED_RED.png");
            Form1.strGreenLEDPath = Path.Combine(Folder, "LED_GREEN.png");
            Form1.strOffLEDPath = Path.Combine(Folder, "grey-led-md.png");

            dialogTimer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Dialogs.Add(dialog.Text);
                    dialog.DialogResult = Answer;
                }
            };
            dialogTimer.Start();
            Form = new TestForm(raiseLoad);
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Connects from the connection panel as the user does, to the monitors' stand-in or
        /// another port of 127.0.0.1: both channels show and scanning starts.
        /// </summary>
        protected void Connect(int port = 502)
        {
            Form.Get<TextBox>("txtIp").Text = "127.0.0.1";
            Form.Get<NumericUpDown>("nmrPortNo").Value = port;
            Form.Click("btnConnect");
        }

        protected static int LampColour(PictureBox lamp)
        {
            return ((Bitmap)lamp.Image).GetPixel(8, 8).ToArgb();
        }

        /// <summary>
        /// A slot's control name: SlotName("txtTag", 11) is txtTag2S3, SlotName("btn", 11, "Set")
        /// is btn2Set3.
        /// </summary>
        protected static string SlotName(string first, int unit, string second = "S")
        {
            return first + ((unit - 1) / 8 + 1) + second + ((unit - 1) % 8 + 1);
        }

        /// <summary>
        /// Sets a slot up from its settings panel as the user does, then closes the panel.
        /// </summary>
        protected void SetUpSlot(int unit, int unitIndex = 0, int factorIndex = 0, bool enable = true)
        {
            Form.Click(SlotName("btn", unit, "Set"));
            Form.Get<ComboBox>(SlotName("txtReadUnit", unit)).SelectedIndex = unitIndex;
            Form.Get<ComboBox>(SlotName("cmbMulFactr", unit)).SelectedIndex = factorIndex;
            Form.Get<CheckBox>(SlotName("chkEnable", unit)).Checked = enable;
            Form.Click(SlotName("btn", unit, "Close"));
        }

        /// <summary>
        /// Pumps the form's messages until the condition holds, for at most ten seconds.
        /// </summary>
        protected static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public virtual void Dispose()
        {
            dialogTimer.Dispose();
            Form.Udp_Stop();
            Form.Dispose();
            Environment.CurrentDirectory = previousFolder;
            Directory.Delete(Folder, true);
        }
    }
}
