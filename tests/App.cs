using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using TUCAMAPI;

namespace SOLROLIN.Tests
{
    /// <summary>
    /// Runs the form as the program does, on the simulated cameras: shows it (its Load opens the
    /// cameras), finds controls by name, lets the UI run and closes the message boxes it shows.
    /// </summary>
    sealed class App : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public readonly TUCam Form;
        public readonly List<string> Boxes = new List<string>();
        public readonly string Folder;
        readonly string oldFolder = Environment.CurrentDirectory;
        readonly System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer { Interval = 50 };

        public App(int cameras = 2)
        {
            Environment.SetEnvironmentVariable("SOLROLIN_CAMERAS", cameras.ToString());
            // The form saves under "img" in the working folder: a fresh one for each test.
            Folder = Path.Combine(Path.GetTempPath(), "solrolin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            boxCloser.Tick += (s, e) => CloseBoxes();
            boxCloser.Start();
            Form = new TUCam();
            Form.Show();
            Pump(200);
        }

        public T C<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public object Field(string name)
        {
            return typeof(TUCam).GetField(name, Private).GetValue(Form);
        }

        public void SetField(string name, object value)
        {
            typeof(TUCam).GetField(name, Private).SetValue(Form, value);
        }

        /// <summary>The handle of the chosen camera, or of camera i.</summary>
        public IntPtr Cam(int i = -1)
        {
            return i < 0 ? ((TUCAM_OPEN)Field("m_opCam")).hIdxTUCam : ((List<TUCAM_OPEN>)Field("m_opCamList"))[i].hIdxTUCam;
        }

        public string Img
        {
            get { return Path.Combine(Folder, "img"); }
        }

        public void Click(string button)
        {
            C<Button>(button).PerformClick();
            Pump(50);
        }

        /// <summary>Raises a protected event method such as OnLeave or OnKeyUp, as a user's action does.</summary>
        public void Raise(string control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, Private).Invoke(C<Control>(control), new object[] { e });
            Pump(20);
        }

        public double Prop(TUCAM_IDPROP id, int channel = 0, int cam = -1)
        {
            double value = 0;
            Assert(SolroLin.TUCAM_Prop_GetValue(Cam(cam), (int)id, ref value, channel));
            return value;
        }

        public int Capa(TUCAM_IDCAPA id, int cam = -1)
        {
            int value = 0;
            Assert(SolroLin.TUCAM_Capa_GetValue(Cam(cam), (int)id, ref value));
            return value;
        }

        public TUCAM_TRIGGER_ATTR Trigger()
        {
            TUCAM_TRIGGER_ATTR attr = new TUCAM_TRIGGER_ATTR();
            Assert(SolroLin.TUCAM_Cap_GetTrigger(Cam(), ref attr));
            return attr;
        }

        /// <summary>The frame the camera gave last, in RGB24; none yet: width 0.</summary>
        public TUCAM_FRAME Frame()
        {
            TUCAM_FRAME frame = new TUCAM_FRAME();
            frame.ucFormatGet = (int)TUFRM_FORMATS.TUFRM_FMT_RGB24;
            SolroLin.TUCAM_Buf_CopyFrame(Cam(), ref frame);
            return frame;
        }

        public bool Live
        {
            get { return (bool)Field("m_bWaitting"); }
        }

        public void Pump(int ms)
        {
            Until(() => false, ms);
        }

        public bool Until(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return done();
        }

        public string[] Saved(string pattern = "*")
        {
            return Directory.Exists(Img) ? Directory.GetFiles(Img, pattern) : new string[0];
        }

        void CloseBoxes()
        {
            foreach (Form f in Application.OpenForms)
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", Private);
                if (text != null)
                {
                    Boxes.Add((string)text.GetValue(f));
                    f.Close();
                    return;
                }
            }
        }

        static void Assert(TUCAMRET ret)
        {
            Xunit.Assert.Equal(TUCAMRET.TUCAMRET_SUCCESS, ret);
        }

        public void Dispose()
        {
            // Closing the form would end the process (TUCam_FormClosed): live view is stopped and
            // the form disposed instead.
            if (Live)
            {
                typeof(TUCam).GetMethod("StopWaitForFrame", Private).Invoke(Form, new object[] { Field("m_opCam") });
            }
            Pump(100);
            boxCloser.Dispose();
            Form.Dispose();
            // Lets the X server drop the window, so the next form is the only "SamplePro".
            Pump(100);
            Environment.CurrentDirectory = oldFolder;
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
