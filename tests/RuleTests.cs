/*
 * These tests drive the form through an App harness built inside a using block, so each test gets
 * its own instance and disposes it. They set controls or raise their protected event methods by
 * name, then check the form's text and enabled states. They also read values back from the camera
 * through App helpers and direct SolroLin calls. The capture test waits with Until, because the
 * saved files and message boxes appear asynchronously.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

using TUCAMAPI;

namespace SOLROLIN.Tests
{
    /// <summary>The rules the jobs rest on: limits, roundings, refusals and the controls they grey.</summary>
    public class RuleTests
    {
        [Fact]
        public void RoiBoxesRoundToFourAndCapAt2048OnLeaving()
        {
            using (App app = new App())
            {
                // Each row holds the box name, the typed text and the text expected after leaving
                // the box. Horizontal offset and width snap down to a multiple of four: 1030
                // becomes 1028 (257 × 4) and 101 becomes 100. Vertical offset 1030 stays as typed,
                // so only the cap applies there. Any value above 2048 becomes 2048.
                string[,] cases =
                {
                    { "HoffsettextBox", "1030", "1028" }, { "HoffsettextBox", "3000", "2048" },
                    { "VoffsettextBox", "1030", "1030" }, { "VoffsettextBox", "3000", "2048" },
                    { "WidthtextBox", "101", "100" }, { "HeighttextBox", "2050", "2048" },
                };
                for (int i = 0; i < cases.GetLength(0); i++)
                {
                    app.C<TextBox>(cases[i, 0]).Text = cases[i, 1];
                    // The rounding happens when focus leaves the box, not while typing, so the
                    // test invokes OnLeave directly after setting Text.
                    app.Raise(cases[i, 0], "OnLeave", EventArgs.Empty);
                    Assert.Equal(cases[i, 2], app.C<TextBox>(cases[i, 0]).Text);
                }
                // Handled set to true means the key is swallowed: letters are refused in the ROI
                // boxes and digits pass through.
                KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('7');
                app.Raise("WidthtextBox", "OnKeyPress", letter);
                app.Raise("WidthtextBox", "OnKeyPress", digit);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
        }

        [Fact]
        public void LevelsKeepLeftBelowRightFromEitherBar()
        {
            using (App app = new App())
            {
                // The left level is kept strictly below the right one, whichever bar moves.
                // Raising left to 150 over a right of 100 pushes right to 151.
                app.C<TrackBar>("LevelRtrackBar").Value = 100;
                app.C<TrackBar>("LevelLtrackBar").Value = 150;
                Assert.Equal(151, app.C<TrackBar>("LevelRtrackBar").Value);
                Assert.Equal(151, app.Prop(TUCAM_IDPROP.TUIDP_RGTLEVELS));
                Assert.Equal(150, app.Prop(TUCAM_IDPROP.TUIDP_LFTLEVELS));

                // Moving the right bar down drags the left one to right − 1, here 79, and its text
                // box follows.
                app.C<TrackBar>("LevelRtrackBar").Value = 80;
                Assert.Equal(79, app.Prop(TUCAM_IDPROP.TUIDP_LFTLEVELS));
                Assert.Equal("79", app.C<TextBox>("LevelLtextBox").Text);
                // With right at 1, left settles at 0, the lowest value the bar can hold.
                app.C<TrackBar>("LevelRtrackBar").Value = 1;
                Assert.Equal(0, app.C<TrackBar>("LevelLtrackBar").Value);
                Assert.Equal(1, app.Prop(TUCAM_IDPROP.TUIDP_RGTLEVELS));
            }
        }

        /// <summary>
        /// nTgrOutPort is filled in before the call because it picks which output port
        /// GetTriggerOut reports on the current camera.
        /// </summary>
        static TUCAM_TRGOUT_ATTR Port(App app, int port)
        {
            TUCAM_TRGOUT_ATTR attr = new TUCAM_TRGOUT_ATTR { nTgrOutPort = port };
            SolroLin.TUCAM_Cap_GetTriggerOut(app.Cam(), ref attr);
            return attr;
        }

        [Fact]
        public void OutputTriggerDelayAndWidthStayWithinTenSecondsAndWidthAtLeastOneMicrosecond()
        {
            using (App app = new App())
            {
                // Ten seconds plus 5 ms is over the limit, so the delay is clamped to 10,000,000
                // (ten seconds in microseconds) and the ms box is reset to 0.
                app.C<NumericUpDown>("numericUpDownDelaySec").Value = 10;
                app.C<NumericUpDown>("numericUpDownDelayMs").Value = 5;
                Assert.Equal(10000000, Port(app, 0).nDelayTm);
                Assert.Equal(0, app.C<NumericUpDown>("numericUpDownDelayMs").Value);

                // A zero width is raised to the minimum of 1 µs, and the µs box shows that 1.
                app.C<NumericUpDown>("numericUpDownWidthMs").Value = 0;
                Assert.Equal(1, Port(app, 0).nWidth);
                Assert.Equal(1, app.C<NumericUpDown>("numericUpDownWidthUs").Value);

            }
        }

        [Fact]
        public void CaptureSavesEachCheckedFormatAndRefusesNothingToSave()
        {
            using (App app = new App())
            {
                // TIF is expected to be checked already, so adding PNG gives exactly two files.
                // Pump lets any late writes land, and the two Single checks then confirm there is
                // no third file.
                app.Click("LiveButton");
                app.C<CheckBox>("PNGCheck").Checked = true;
                app.Click("CaptureButton");
                Assert.True(app.Until(() => app.Saved().Length == 2));
                app.Pump(300);
                Assert.Single(app.Saved("*.tif"));
                Assert.Single(app.Saved("*.png"));

                // With no format checked, the capture is refused with a message box instead of
                // writing files.
                app.C<CheckBox>("TIFCheck").Checked = false;
                app.C<CheckBox>("PNGCheck").Checked = false;
                app.Click("CaptureButton");
                app.Until(() => app.Boxes.Count == 1, 2000);
                Assert.Equal(new[] { "Capture picture number and format must be more than 1!" }, app.Boxes);

                app.C<CheckBox>("BMPCheck").Checked = true;
                app.C<TextBox>("PicnametextBox").Text = "";
                app.Click("CaptureButton");
                app.Until(() => app.Boxes.Count == 2, 2000);
                Assert.Equal("Capture picture name must be not empty!", app.Boxes[1]);

                // Time-based naming greys the name box and ignores its empty text. The file name
                // becomes 17 digits, and no third message box appears.
                app.C<CheckBox>("UsertimeCheck").Checked = true;
                Assert.False(app.C<TextBox>("PicnametextBox").Enabled);
                app.Click("CaptureButton");
                Assert.True(app.Until(() => app.Saved("*.bmp").Length == 1));
                Assert.Matches("^[0-9]{17}\\.bmp$", Path.GetFileName(app.Saved("*.bmp")[0]));
                Assert.Equal(2, app.Boxes.Count);
            }
        }

        [Fact]
        public void ExposureIsSplitIntoItsBoxesAndJoinedAgain()
        {
            using (App app = new App())
            {
                // 250 µs with 0 ms is joined into 0.25, so the exposure property is in
                // milliseconds.
                app.C<NumericUpDown>("UsUpDown").Value = 250;
                app.C<NumericUpDown>("MsUpDown").Value = 0;
                app.Click("OKButton");
                Assert.Equal(0.25, app.Prop(TUCAM_IDPROP.TUIDP_EXPOSURETM), 6);

                // 9 s exceeds the cap, so the exposure is clamped to 5000 ms and the boxes are
                // split again as 5 s, 0 ms and 0 µs. The earlier 250 µs is dropped too.
                app.C<NumericUpDown>("SecUpDown").Value = 9;
                app.Click("OKButton");
                Assert.Equal(5000, app.Prop(TUCAM_IDPROP.TUIDP_EXPOSURETM), 6);
                Assert.Equal(5, app.C<NumericUpDown>("SecUpDown").Value);
                Assert.Equal(0, app.C<NumericUpDown>("MsUpDown").Value);
                Assert.Equal(0, app.C<NumericUpDown>("UsUpDown").Value);
            }
        }

        [Fact]
        public void GainRadiosChooseTheImageModeForImageModesOneAndTwo()
        {
            using (App app = new App())
            {
                app.C<ComboBox>("CamCombox").SelectedIndex = 1;
                // The image mode is forced to 0 on the camera first, so that the later reading of
                // 2 can only come from the HG radio.
                SolroLin.TUCAM_Capa_SetValue(app.Cam(), (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 0);
                app.C<RadioButton>("HGradio").Checked = true;
                Assert.Equal(1, app.Prop(TUCAM_IDPROP.TUIDP_GLOBALGAIN));
                Assert.Equal(2, app.Capa(TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE));

                // The form's m_nImgMode field is set by reflection so that the HDR branch runs
                // with image mode 1. That branch sets gain 0 and image mode 0.
                app.SetField("m_nImgMode", 1);
                app.C<RadioButton>("HDRradio").Checked = true;
                Assert.Equal(0, app.Prop(TUCAM_IDPROP.TUIDP_GLOBALGAIN));
                Assert.Equal(0, app.Capa(TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE));
            }
        }

        [Fact]
        public void TriggerModeRadiosEnableTheirControls()
        {
            using (App app = new App())
            {
                Func<string, bool> on = name => app.C<Control>(name).Enabled;
                // SHN forces the width output mode and greys the timed option and the delay bar,
                // while the edge radios stay usable.
                app.C<RadioButton>("SHNradio").Checked = true;
                Assert.True(app.C<RadioButton>("Widthradio").Checked);
                Assert.False(on("Timedradio"));
                Assert.False(on("DelaystrackBar"));
                Assert.True(on("Risingradio"));

                app.C<RadioButton>("Gloabalradio").Checked = true;
                Assert.True(on("Timedradio"));
                Assert.False(on("DelaystrackBar"));

                // The delay bar becomes usable only when Timed and Standard are both chosen.
                app.C<RadioButton>("Timedradio").Checked = true;
                app.C<RadioButton>("Standardradio").Checked = true;
                Assert.True(on("DelaystrackBar"));
                Assert.True(on("Fallingradio"));

                // Off greys the mode, edge and delay controls together.
                app.C<RadioButton>("Offradio").Checked = true;
                Assert.False(on("Timedradio"));
                Assert.False(on("Risingradio"));
                Assert.False(on("DelaystextBox"));

                // A checked SWTcheck greys the trigger-mode radios themselves.
                app.C<CheckBox>("SWTcheck").Checked = true;
                Assert.False(on("Offradio"));
                Assert.False(on("Standardradio"));
            }
        }

        [Fact]
        public void RightLevelBarShowsTheCamerasRightLevelAfterACameraSwitch()
        {
            using (App app = new App())
            {
                // The right level is written to camera 1 before it is selected, so the 200 shown
                // can only come from reading the camera during the switch.
                SolroLin.TUCAM_Prop_SetValue(app.Cam(1), (int)TUCAM_IDPROP.TUIDP_RGTLEVELS, 200.0);
                app.C<ComboBox>("CamCombox").SelectedIndex = 1;
                Assert.Equal(200, app.C<TrackBar>("LevelRtrackBar").Value);
                Assert.Equal("200", app.C<TextBox>("LevelRtextBox").Text);
                Assert.Equal(200, app.Prop(TUCAM_IDPROP.TUIDP_RGTLEVELS));
            }
        }

        [Fact]
        public void ApplyAfterLoadSendsTheInputEdgeTheRadioShows()
        {
            using (App app = new App())
            {
                // Rising is the radio state after loading, and Apply must send that same edge
                // rather than a different stored value.
                Assert.True(app.C<RadioButton>("Risingradio").Checked);
                app.Click("Applybutton");
                Assert.Equal((int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_RISING, app.Trigger().nEdgeMode);
            }
        }

        [Fact]
        public void TriggerDelayKeepsItsUnitAcrossStopAndLive()
        {
            using (App app = new App())
            {
                // A bar value of 5 is sent as 5000, so the bar counts in units a thousand times
                // larger than nDelayTm.
                app.C<TrackBar>("DelaystrackBar").Value = 5;
                app.Click("Applybutton");
                Assert.Equal(5000, app.Trigger().nDelayTm);
                app.Click("LiveButton");
                Assert.Equal(5, app.C<TrackBar>("DelaystrackBar").Value);
                // A second Live click stops and a third starts again, and the delay must still be
                // sent as 5000 rather than being rescaled by those transitions.
                app.Click("LiveButton");
                app.Click("LiveButton");
                app.Click("Applybutton");
                Assert.Equal(5000, app.Trigger().nDelayTm);
            }
        }
    }
}
