/*
 * Each test drives one feature of the form through the App helper. Most tests build an App with
 * simulated cameras and a temporary working folder. They change controls the way a user would,
 * then read the result back in three ways: from the camera through the SolroLin SDK calls, from
 * the controls' text, or from the files written under img. The using block calls App.Dispose,
 * which stops live view and deletes the folder before the next form is built. The last test does
 * not use App: it starts the built program as its own mono process, finds its window by title and
 * checks how the process exits.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

using TUCAMAPI;

namespace SOLROLIN.Tests
{
    /// <summary>One test for each job of the form, as a user starts it.</summary>
    public class JobTests
    {
        [Fact]
        public void OpensTheCamerasAndShowsTheirInformation()
        {
            using (App app = new App())
            {
                // Setting control values directly needs no Pump, because the form's handlers run
                // inside each setter, but the labels filled during Load need the 200 ms that the
                // App constructor pumps.
                Assert.NotEqual("", app.C<Label>("CameraLabel").Text);
                Assert.NotEqual("", app.C<Label>("SNLabel").Text);
                // The pattern allows only lowercase hex digits, and the "+" makes an empty label
                // fail as well.
                Assert.Matches("^[0-9a-f]+$", app.C<Label>("FSNLabel").Text);
                Assert.NotEqual("", app.C<Label>("SDKSLabel").Text);
                Assert.Equal("3.0", app.C<Label>("USBLabel").Text);
                Assert.Equal(2, app.C<ComboBox>("CamCombox").Items.Count);
                // Each camera's combo entry starts with the name shown in CameraLabel;
                // WritesTheSerialNumber checks that the same entry ends with the serial number.
                Assert.StartsWith(app.C<Label>("CameraLabel").Text, (string)app.C<ComboBox>("CamCombox").Items[0]);
            }
            // With SOLROLIN_CAMERAS set to 0, the only message box the timer catches and closes is
            // the init error. No other box may appear, since Boxes must hold exactly that one
            // text.
            using (App app = new App(0))
            {
                Assert.Equal(new[] { "Init Camera Error!" }, app.Boxes);
            }
        }

        [Fact]
        public void LiveViewDrawsFramesAndShowsTheirSpeed()
        {
            using (App app = new App())
            {
                app.Click("LiveButton");
                Assert.Equal("Stop", app.C<Button>("LiveButton").Text);
                Label fps = app.C<Label>("FrameSpeedLabel");
                // Until polls for up to 10 s by default. The label must read digits, a point,
                // exactly two decimals, then "fps", for example "24.50fps".
                Assert.True(app.Until(() => Regex.IsMatch(fps.Text, @"^\d+\.\d\dfps$")));
                Assert.True(Screen.Drawn(app.C<PictureBox>("ShowpictureBox")));
                // The trigger Apply button stays disabled while live view runs. The second click
                // on LiveButton must enable it again.
                Assert.False(app.C<Button>("Applybutton").Enabled);

                app.Click("LiveButton");
                Assert.Equal("Live", app.C<Button>("LiveButton").Text);
                Assert.False(app.Live);
                Assert.True(app.C<Button>("Applybutton").Enabled);
                Assert.True(app.C<RadioButton>("Standardradio").Enabled);
            }
        }

        [Fact]
        public void CapturesTheAskedPicturesInEachCheckedFormat()
        {
            using (App app = new App())
            {
                // Two pictures are asked for in each of five formats, so 10 files in all. TIF is
                // expected even though the test ticks no TIF box.
                app.C<TextBox>("PicnumtextBox").Text = "2";
                foreach (string check in new[] { "RAWCheck", "JPGCheck", "PNGCheck", "BMPCheck" })
                {
                    app.C<CheckBox>(check).Checked = true;
                }
                Assert.EndsWith("\\img", app.C<TextBox>("PathtextBox").Text);
                app.Click("LiveButton");
                app.Click("CaptureButton");
                Label msg = app.C<Label>("CaptureMSGLabel");
                bool progress = false;
                // "progress |=" keeps the fact that "Capturing 5/10" was seen once, because the
                // label is cleared when the job ends. The wait succeeds only after the progress
                // text was seen, 10 files exist and the label is empty.
                Assert.True(app.Until(() => (progress |= msg.Text.StartsWith("Capturing 5/10")) && app.Saved().Length == 10 && msg.Text == ""));
                // Pumping another 300 ms and counting again shows that the job writes no eleventh
                // file after it reports done.
                app.Pump(300);
                Assert.Equal(10, app.Saved().Length);
                // The name, then hour, minute, second and millisecond at their full widths.
                Assert.All(app.Saved(), f => Assert.Matches(@"^TS\d{9}\.", Path.GetFileName(f)));
                // Each Signature call needs exactly two files of its pattern, so it must run
                // before the second capture below adds more.
                Signature(app, "*.tif", 0x49, 0x49, 0x2A);
                Signature(app, "*.png", 0x89, 0x50, 0x4E, 0x47);
                Signature(app, "*.jpg", 0xFF, 0xD8, 0xFF);
                Signature(app, "*.bmp", 0x42, 0x4D);
                // RAW holds the 16-bit sensor data of the 1024x1024 frame, not the drawn picture.
                Assert.All(app.Saved("*.raw"), f => Assert.Equal(1024 * 1024 * 6, new FileInfo(f).Length));

                // Stopping live view in the middle of a frame's files waits for the last of them.
                app.C<TextBox>("PicnumtextBox").Text = "5";
                // This second capture asks for 5 pictures.
                app.Click("CaptureButton");
                // The wait ends once the second capture has written at least one new file beyond
                // the first 10.
                Assert.True(app.Until(() => app.Saved().Length > 10));
                // PerformClick is called directly, not through app.Click, so no events are pumped
                // between stopping live view and taking the count.
                app.C<Button>("LiveButton").PerformClick();
                int saved = app.Saved().Length;
                app.Pump(500);
                // The count taken just after stopping must not grow during 500 ms of pumping.
                Assert.Equal(saved, app.Saved().Length);
            }
        }

        /// <summary>
        /// Compares the first bytes of every file matching the pattern with the expected head. The
        /// bytes are turned into ints so they compare with the params int array.
        /// </summary>
        static void Signature(App app, string pattern, params int[] head)
        {
            string[] files = app.Saved(pattern);
            Assert.Equal(2, files.Length);
            foreach (string file in files)
            {
                Assert.Equal(head, File.ReadAllBytes(file).Take(head.Length).Select(b => (int)b));
            }
        }

        [Fact]
        public void SetsTheExposureTime()
        {
            using (App app = new App())
            {
                app.C<NumericUpDown>("SecUpDown").Value = 2;
                app.C<NumericUpDown>("MsUpDown").Value = 345;
                app.C<NumericUpDown>("UsUpDown").Value = 678;
                app.Click("OKButton");
                // 2 s, 345 ms and 678 µs combine to 2000 + 345 + 0.678 = 2345.678 ms, compared to
                // three decimal places. The form therefore sets the exposure in milliseconds.
                Assert.Equal(2345.678, app.Prop(TUCAM_IDPROP.TUIDP_EXPOSURETM), 3);
                // After OK, the updowns must still show what was entered.
                Assert.Equal(2, app.C<NumericUpDown>("SecUpDown").Value);
                Assert.Equal(678, app.C<NumericUpDown>("UsUpDown").Value);
            }
        }

        [Fact]
        public void SetsTheResolution()
        {
            using (App app = new App())
            {
                // The ROI is set before the resolution changes, so the later checks show that
                // choosing a resolution returns the ROI controls to their unset state.
                app.Click("SetROIButton");
                app.Click("LiveButton");
                app.C<ComboBox>("ResCombox").SelectedIndex = 2;
                Assert.Equal(2, app.Capa(TUCAM_IDCAPA.TUIDC_RESOLUTION));
                Assert.True(app.C<TextBox>("WidthtextBox").Enabled);
                Assert.Equal("Set ROI", app.C<Button>("SetROIButton").Text);
                app.Click("LiveButton");
                // On the simulated camera, resolution index 2 gives 512 by 512 frames. Until waits
                // because frames arrive asynchronously.
                Assert.True(app.Until(() => app.Frame().usWidth == 512));
                Assert.Equal(512, app.Frame().usHeight);
            }
        }

        [Fact]
        public void SetsTheGainFromTheBarOrTheRadios()
        {
            using (App app = new App())
            {
                app.C<TrackBar>("GaintrackBar").Value = 7;
                Assert.Equal(7, app.Prop(TUCAM_IDPROP.TUIDP_GLOBALGAIN));
                Assert.Equal("7", app.C<TextBox>("GaintextBox").Text);

                // The second simulated camera shows three gain radios in place of the gain bar.
                // Choosing LG sets gain 2.
                app.C<ComboBox>("CamCombox").SelectedIndex = 1;
                Assert.True(new[] { "HDRradio", "HGradio", "LGradio" }.All(r => app.C<RadioButton>(r).Visible));
                app.C<RadioButton>("LGradio").Checked = true;
                Assert.Equal(2, app.Prop(TUCAM_IDPROP.TUIDP_GLOBALGAIN));
                // CMS sets the global gain to 0 and the video image mode to 1 together.
                app.C<RadioButton>("CMSradio").Checked = true;
                Assert.Equal(0, app.Prop(TUCAM_IDPROP.TUIDP_GLOBALGAIN));
                Assert.Equal(1, app.Capa(TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE));

                // Returning to the first camera must bring the gain bar back.
                app.C<ComboBox>("CamCombox").SelectedIndex = 0;
                Assert.True(app.C<TrackBar>("GaintrackBar").Visible);
            }
        }

        [Fact]
        public void FlipsTheFrames()
        {
            using (App app = new App())
            {
                app.C<CheckBox>("HFlipcheck").Checked = true;
                app.C<CheckBox>("VFlipcheck").Checked = true;
                Assert.Equal(1, app.Capa(TUCAM_IDCAPA.TUIDC_HFLIP));
                Assert.Equal(1, app.Capa(TUCAM_IDCAPA.TUIDC_VFLIP));
                app.C<CheckBox>("HFlipcheck").Checked = false;
                Assert.Equal(0, app.Capa(TUCAM_IDCAPA.TUIDC_HFLIP));
            }
        }

        [Fact]
        public void SetsTheLevels()
        {
            using (App app = new App())
            {
                app.C<TrackBar>("LevelLtrackBar").Value = 60;
                app.C<TrackBar>("LevelRtrackBar").Value = 200;
                // The property must follow each bar, and the text box beside it must show the same
                // whole number.
                Assert.Equal(60, app.Prop(TUCAM_IDPROP.TUIDP_LFTLEVELS));
                Assert.Equal(200, app.Prop(TUCAM_IDPROP.TUIDP_RGTLEVELS));
                Assert.Equal("60", app.C<TextBox>("LevelLtextBox").Text);
                Assert.Equal("200", app.C<TextBox>("LevelRtextBox").Text);
            }
        }

        [Fact]
        public void CoolsAndShowsTheTemperature()
        {
            using (App app = new App())
            {
                // The cooling text is the bar value minus 50. The default 40 shows "-10 ℃", and
                // 100 shows "50 ℃".
                Assert.Equal("-10 ℃", app.C<TextBox>("CoolingtextBox").Text);
                double first = app.Prop(TUCAM_IDPROP.TUIDP_TEMPERATURE);
                // Two reads in a row show the simulated temperature falling toward the cold
                // target.
                Assert.True(app.Prop(TUCAM_IDPROP.TUIDP_TEMPERATURE) < first);

                app.C<TrackBar>("CoolingtrackBar").Value = 100;
                Assert.Equal("50 ℃", app.C<TextBox>("CoolingtextBox").Text);
                first = app.Prop(TUCAM_IDPROP.TUIDP_TEMPERATURE);
                // Once the target is 50 ℃, successive reads must rise instead.
                Assert.True(app.Prop(TUCAM_IDPROP.TUIDP_TEMPERATURE) > first);

                // Fan gear index 1 is written to TUIDC_FAN_GEAR as the value 1.
                app.C<ComboBox>("Curtempcombox").SelectedIndex = 1;
                Assert.Equal(1, app.Capa(TUCAM_IDCAPA.TUIDC_FAN_GEAR));
                Label now = app.C<Label>("Currtemplabel");
                // The label is cleared first, so only a fresh update from the form within 3 s can
                // match. It needs a whole number with ".00", for example "-7.00℃".
                now.Text = "";
                Assert.True(app.Until(() => Regex.IsMatch(now.Text, @"^-?\d+\.00℃$"), 3000));
            }
        }

        [Fact]
        public void RestoresTheDefaults()
        {
            using (App app = new App())
            {
                app.C<TrackBar>("LevelLtrackBar").Value = 60;
                app.C<TrackBar>("LevelRtrackBar").Value = 100;
                app.C<CheckBox>("HFlipcheck").Checked = true;
                app.C<CheckBox>("VFlipcheck").Checked = true;
                app.C<TrackBar>("CoolingtrackBar").Value = 70;
                // Defaults are left level 0, right level 255, no flips, the HDR radio and cooling
                // bar 40, whatever was set before.
                app.Click("DefaultButton");
                Assert.Equal(0, app.Prop(TUCAM_IDPROP.TUIDP_LFTLEVELS));
                Assert.Equal(255, app.Prop(TUCAM_IDPROP.TUIDP_RGTLEVELS));
                Assert.Equal(0, app.Capa(TUCAM_IDCAPA.TUIDC_HFLIP));
                Assert.Equal(0, app.Capa(TUCAM_IDCAPA.TUIDC_VFLIP));
                Assert.True(app.C<RadioButton>("HDRradio").Checked);
                Assert.Equal(40, app.C<TrackBar>("CoolingtrackBar").Value);
                Assert.Equal("-10 ℃", app.C<TextBox>("CoolingtextBox").Text);
            }
        }

        [Fact]
        public void AppliesTheInputTrigger()
        {
            using (App app = new App())
            {
                app.C<RadioButton>("Standardradio").Checked = true;
                app.C<RadioButton>("Fallingradio").Checked = true;
                app.C<TrackBar>("DelaystrackBar").Value = 5;
                app.Click("Applybutton");
                TUCAM_TRIGGER_ATTR attr = app.Trigger();
                Assert.Equal((int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_STANDARD, attr.nTgrMode);
                // The test never chooses an exposure mode, so timed is what the form sends by
                // itself.
                Assert.Equal((int)TUCAM_TRIGGER_EXPOSURE.TUCCE_TIMED, attr.nExpMode);
                Assert.Equal((int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_FALLING, attr.nEdgeMode);
                // The delay bar counts in milliseconds and the trigger stores microseconds: 5
                // becomes 5000.
                Assert.Equal(5000, attr.nDelayTm);
                // Apply starts live view itself and locks the Live and Capture buttons while the
                // input trigger is active.
                Assert.True(app.Live);
                Assert.False(app.C<Button>("LiveButton").Enabled);
                Assert.False(app.C<Button>("CaptureButton").Enabled);
            }
        }

        [Fact]
        public void SnapsOneFramePerSoftwareTrigger()
        {
            using (App app = new App())
            {
                app.C<CheckBox>("SWTcheck").Checked = true;
                app.Click("Applybutton");
                Assert.Equal((int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SOFTWARE, app.Trigger().nTgrMode);
                Assert.True(app.C<Button>("Snapbutton").Enabled);
                // With software trigger on, waiting 300 ms must save nothing. Files come only from
                // Snap clicks.
                app.Pump(300);
                Assert.Empty(app.Saved());
                app.Click("Snapbutton");
                // Each Snap saves exactly one TIF. The final count of 2 shows that no other format
                // is written.
                Assert.True(app.Until(() => app.Saved("*.tif").Length == 1));
                app.Click("Snapbutton");
                Assert.True(app.Until(() => app.Saved("*.tif").Length == 2));
                app.Pump(300);
                Assert.Equal(2, app.Saved().Length);
            }
        }

        [Fact]
        public void SetsAndClearsTheRegionOfInterest()
        {
            using (App app = new App())
            {
                app.C<TextBox>("HoffsettextBox").Text = "100";
                app.C<TextBox>("VoffsettextBox").Text = "50";
                app.C<TextBox>("WidthtextBox").Text = "256";
                app.C<TextBox>("HeighttextBox").Text = "130";
                // Setting Text does not raise Leave, so OnLeave is invoked to run the form's leave
                // handling as a user leaving the box would.
                app.Raise("HeighttextBox", "OnLeave", EventArgs.Empty);
                app.Click("SetROIButton");
                TUCAM_ROI_ATTR roi = new TUCAM_ROI_ATTR();
                SolroLin.TUCAM_Cap_GetROI(app.Cam(), ref roi);
                Assert.True(roi.bEnable);
                // The vertical values come back smaller: offset 50 becomes 48 and height 130
                // becomes 128. The horizontal offset 100 and width 256 are kept unchanged.
                Assert.Equal(new[] { 100, 48, 256, 128 }, new[] { roi.nHOffset, roi.nVOffset, roi.nWidth, roi.nHeight });
                Assert.Equal("Set Full", app.C<Button>("SetROIButton").Text);
                Assert.False(app.C<TextBox>("WidthtextBox").Enabled);
                // Frames must take the ROI size. The second click clears the ROI, and frames grow
                // back beyond 256 wide.
                Assert.True(app.Until(() => app.Frame().usWidth == 256 && app.Frame().usHeight == 128));

                app.Click("SetROIButton");
                SolroLin.TUCAM_Cap_GetROI(app.Cam(), ref roi);
                Assert.False(roi.bEnable);
                Assert.Equal("Set ROI", app.C<Button>("SetROIButton").Text);
                Assert.True(app.Until(() => app.Frame().usWidth > 256));
            }
        }

        [Fact]
        public void WritesTheSerialNumber()
        {
            using (App app = new App())
            {
                app.C<TextBox>("SNtextBox").Text = "SN-TEST-9";
                app.Click("Writebutton");
                // Writing the serial number shows exactly one confirmation box, and the label and
                // combo entry take the new number.
                Assert.Equal(new[] { "Write SN successed!" }, app.Boxes);
                Assert.Equal("SN-TEST-9", app.C<Label>("SNLabel").Text);
                // Register type 1, read into a 64-byte unmanaged buffer, holds the serial number
                // as a null-terminated ANSI string.
                TUCAM_REG_RW reg = new TUCAM_REG_RW { nRegType = 1, nBufSize = 64, pBuf = System.Runtime.InteropServices.Marshal.AllocHGlobal(64) };
                SolroLin.TUCAM_Reg_Read(app.Cam(), reg);
                Assert.Equal("SN-TEST-9", System.Runtime.InteropServices.Marshal.PtrToStringAnsi(reg.pBuf));
                Assert.EndsWith("SN-TEST-9", (string)app.C<ComboBox>("CamCombox").Items[0]);
            }
        }

        [Fact]
        public void FollowsTheChosenCamera()
        {
            using (App app = new App())
            {
                string first = app.C<Label>("CameraLabel").Text;
                app.C<ComboBox>("CamCombox").SelectedIndex = 1;
                // Choosing entry 1 must make the current handle m_opCam the same as entry 1 of
                // m_opCamList.
                Assert.Equal(app.Cam(1), app.Cam());
                Assert.NotEqual(first, app.C<Label>("CameraLabel").Text);
                Assert.Equal("2.0", app.C<Label>("USBLabel").Text);
                // Switching cameras leaves live view running, so frames arrive without clicking
                // Live.
                Assert.True(app.Live);
                Assert.True(app.Until(() => app.Frame().usWidth > 0));
                app.C<CheckBox>("HFlipcheck").Checked = true;
                Assert.Equal(1, app.Capa(TUCAM_IDCAPA.TUIDC_HFLIP, 1));
                // The flip goes only to the chosen camera. Camera 0 keeps 0.
                Assert.Equal(0, app.Capa(TUCAM_IDCAPA.TUIDC_HFLIP, 0));
            }
        }

        [Fact]
        public void BalancesTheWhite()
        {
            using (App app = new App())
            {
                CheckBox auto = app.C<CheckBox>("chkAWB");
                auto.Checked = true;
                // Auto white balance is TUIDC_ATWBALANCE 2, off is 0. The manual bars are disabled
                // while it is on.
                Assert.Equal(2, app.Capa(TUCAM_IDCAPA.TUIDC_ATWBALANCE));
                Assert.False(app.C<TrackBar>("tbRed").Enabled);
                auto.Checked = false;
                Assert.Equal(0, app.Capa(TUCAM_IDCAPA.TUIDC_ATWBALANCE));
                Assert.True(app.C<TrackBar>("tbRed").Enabled);

                app.C<TrackBar>("tbBlue").Value = 100;
                // Channel 3 takes the blue gain. Below, channel 1 is compared with the red bar and
                // channel 2 with the green text.
                Assert.Equal(100, app.Prop(TUCAM_IDPROP.TUIDP_CHNLGAIN, 3));

                app.C<ComboBox>("CamCombox").SelectedIndex = 1;
                Assert.True(app.C<Button>("btnWB").Visible);
                // On the second camera the one-shot button disables the bars until balancing ends,
                // which must happen within 4 s. Afterwards the auto mode is 0 again.
                app.Click("btnWB");
                TrackBar red = app.C<TrackBar>("tbRed");
                Assert.False(red.Enabled);
                Assert.True(app.Until(() => red.Enabled, 4000));
                Assert.Equal(0, app.Capa(TUCAM_IDCAPA.TUIDC_ATWBALANCE));
                Assert.Equal(app.Prop(TUCAM_IDPROP.TUIDP_CHNLGAIN, 1), red.Value, 0);
                // The green text shows half the channel 2 gain with one decimal. A gain of 130
                // reads "65.0".
                Assert.Equal((app.Prop(TUCAM_IDPROP.TUIDP_CHNLGAIN, 2) / 2).ToString("F1"), app.C<TextBox>("tbvGreen").Text);
                Assert.True(app.C<Button>("btnWB").Enabled);
            }
        }

        [Fact]
        public void SetsTheColour()
        {
            using (App app = new App())
            {
                app.C<TrackBar>("tbSaturation").Value = 100;
                app.C<TrackBar>("tbHue").Value = 90;
                app.C<TrackBar>("tbLight").Value = 50;
                // Saturation, hue and lightness go to their properties as soon as each bar moves,
                // with no Apply.
                Assert.Equal(100, app.Prop(TUCAM_IDPROP.TUIDP_SATURATION));
                Assert.Equal(90, app.Prop(TUCAM_IDPROP.TUIDP_HUE));
                Assert.Equal(50, app.Prop(TUCAM_IDPROP.TUIDP_LIGHT));
                Assert.Equal("90", app.C<TextBox>("tbvHue").Text);
            }
        }

        [Fact]
        public void SetsTheOutputTriggerPerPort()
        {
            using (App app = new App())
            {
                app.C<ComboBox>("comboBoxPort").SelectedIndex = 1;
                // Port index 1 opens with the global exposure radio chosen. Choosing Low disables
                // its delay and edge controls.
                Assert.True(app.C<RadioButton>("radioButtonGlbExp").Checked);
                app.C<RadioButton>("radioButtonLow").Checked = true;
                Assert.False(app.C<NumericUpDown>("numericUpDownDelayMs").Enabled);
                Assert.False(app.C<RadioButton>("radioButtonRising").Enabled);

                app.C<ComboBox>("comboBoxPort").SelectedIndex = 2;
                app.C<RadioButton>("radioButtonFalling").Checked = true;
                app.C<NumericUpDown>("numericUpDownDelayMs").Value = 7;
                // Port 2 with an edge mode keeps the width control enabled.
                Assert.True(app.C<NumericUpDown>("numericUpDownWidthMs").Enabled);

                // Each port is read back separately by setting nTgrOutPort before the call.
                TUCAM_TRGOUT_ATTR port = new TUCAM_TRGOUT_ATTR { nTgrOutPort = 1 };
                SolroLin.TUCAM_Cap_GetTriggerOut(app.Cam(), ref port);
                Assert.Equal((int)TUCAM_TRGOUT_MODE.TUTRM_LOW, port.nTgrOutMode);
                port.nTgrOutPort = 2;
                SolroLin.TUCAM_Cap_GetTriggerOut(app.Cam(), ref port);
                Assert.Equal((int)TUCAM_TRGOUT_MODE.TUTRM_EXPSTART, port.nTgrOutMode);
                Assert.Equal((int)TUCAM_TRGOUT_EDGE.TUTRE_FALLING, port.nEdgeMode);
                // Delay is entered in milliseconds and stored in microseconds: 7 becomes 7000.
                Assert.Equal(7000, port.nDelayTm);

                // Going back to port 1 must reload that port's own settings (Low, delay 0), not
                // keep port 2's values.
                app.C<ComboBox>("comboBoxPort").SelectedIndex = 1;
                Assert.True(app.C<RadioButton>("radioButtonLow").Checked);
                Assert.Equal(0, app.C<NumericUpDown>("numericUpDownDelayMs").Value);
            }
        }

        [Fact]
        public void LaysOutTheWindow()
        {
            using (App app = new App())
            {
                app.Form.WindowState = FormWindowState.Normal;
                // With a normal 1100 by 700 window, the settings panel must be 380 wide and the
                // picture 700 by 650.
                app.Form.Size = new Size(1100, 700);
                app.Pump(100);
                Assert.Equal(380, app.C<Panel>("CameraSettingMode").Width);
                Assert.Equal(700, app.C<PictureBox>("ShowpictureBox").Width);
                Assert.Equal(650, app.C<PictureBox>("ShowpictureBox").Height);
            }
        }

        [Fact]
        public void ClosingTheWindowEndsTheProgram()
        {
            // Runs the built program under mono from the test folder with two simulated cameras,
            // so closing it acts on a real process.
            ProcessStartInfo start = new ProcessStartInfo("mono", "SOLROLIN.exe") { UseShellExecute = false };
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.EnvironmentVariables["SOLROLIN_CAMERAS"] = "2";
            // No "SamplePro" window may exist beforehand, so the window found below belongs to
            // this process.
            Assert.Equal(IntPtr.Zero, SolroLin.FindWindow(null, "SamplePro"));
            using (Process program = Process.Start(start))
            {
                IntPtr window = IntPtr.Zero;
                // Polls every 100 ms, up to 300 times (30 s), for the window to appear.
                for (int i = 0; i < 300 && window == IntPtr.Zero; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    window = SolroLin.FindWindow(null, "SamplePro");
                }
                Assert.NotEqual(IntPtr.Zero, window);
                // A further second lets the form finish Load before the message arrives.
                System.Threading.Thread.Sleep(1000);
                // Posts message 0x0010 with zero parameters to the window. The process must then
                // end on its own.
                SolroLin.PostMessage(window, 0x0010, 0, 0);
                // If the process has not ended after 20 s, it is killed so it does not outlive the
                // test, and the assert then fails.
                bool ended = program.WaitForExit(20000);
                if (!ended)
                {
                    program.Kill();
                }
                Assert.True(ended);
                Assert.Equal(0, program.ExitCode);
            }
        }
    }
}
