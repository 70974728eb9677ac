/*
 * Reads camera settings into the form's controls, runs live view on a worker thread, and saves
 * frames while capturing. LiveButton_Click makes a new thread and calls StartWaitForFrame or
 * StopWaitForFrame. StartWaitForFrame sets the trigger, allocates the buffer, starts capture,
 * creates an event and starts WaitForFrame. WaitForFrame loops while m_bWaitting is set: it waits
 * for a frame, draws it scaled into ShowpictureBox, and may save it. It posts frame-rate and
 * capture counts to hMainWin, and WndProc turns them into label text on the UI thread.
 * StopWaitForFrame clears the flag, ends the blocked wait, waits for the thread's event, then
 * stops capture and frees the buffer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

using TUCAMAPI;

namespace SOLROLIN
{
    public partial class TUCam : System.Windows.Forms.Form
    {
        #region Refresh from dll
        /// <summary>
        /// Copies the camera's current settings into the controls, one read per setting, and does
        /// nothing when the handle is zero. Each read is independent: a failed read leaves its
        /// control as it was. The one exception is the fan combo, which is disabled when its read
        /// fails. This method also resets the save settings and the output-trigger fields.
        /// </summary>
        private void RefreshValue(TUCAM_OPEN openCam)
        {
            if (openCam.hIdxTUCam != IntPtr.Zero)
            {
                // value and nValue are reused by every read below. Each successful read overwrites
                // them, so a value is only used inside the branch of the call that filled it.
                double value = 0;
                int nValue = 0;

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_RESOLUTION, ref nValue))
                {
                    // The handler is detached while the index is set. Otherwise
                    // ResCombox_SelectedIndexChanged would run, write the same resolution back to
                    // the camera and reset the ROI controls.
                    ResCombox.SelectedIndexChanged -= new System.EventHandler(ResCombox_SelectedIndexChanged);
                    ResCombox.SelectedIndex = nValue;
                    ResCombox.SelectedIndexChanged += new System.EventHandler(ResCombox_SelectedIndexChanged);
                }

                bool bTempFlip;
                // Any nonzero capability value counts as flipped. The same rule is used for the
                // vertical flip below.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_HFLIP, ref nValue))
                {
                    bTempFlip = false;
                    if (0 == nValue)
                    {
                        bTempFlip = false;
                    }
                    else
                    {
                        bTempFlip = true;
                    }
                    HFlipcheck.Checked = bTempFlip;
                }

                bool bTempVFlip;
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VFLIP, ref nValue))
                {
                    bTempVFlip = false;
                    if (0 == nValue)
                    {
                        bTempVFlip = false;
                    }
                    else
                    {
                        bTempVFlip = true;
                    }
                    VFlipcheck.Checked = bTempVFlip;
                }

                // The fan gear index is shown with the handler detached, so
                // Curtempcombox_SelectedIndexChanged does not run. If the capability cannot be
                // read, the combo is disabled instead.
                if(TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_FAN_GEAR, ref nValue))
                {
                    Curtempcombox.Enabled = true;
                    Curtempcombox.SelectedIndexChanged -= new System.EventHandler(Curtempcombox_SelectedIndexChanged);
                    Curtempcombox.SelectedIndex = nValue;
                    Curtempcombox.SelectedIndexChanged += new System.EventHandler(Curtempcombox_SelectedIndexChanged);
                }
                else
                {
                    Curtempcombox.Enabled = false;
                }

                // The property is scaled by 1000 because UpdateExposureTime takes microseconds.
                // For example, 12.5 becomes 12500 us, shown as 0 min, 0 s, 12 ms, 500 us.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_EXPOSURETM, ref value, 0))
                {
                    UpdateExposureTime((ulong)(value * 1000.0f));
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_LFTLEVELS, ref value, 0))
                {
                    // The value is truncated to an int for the text and the track bar. A WinForms
                    // TrackBar throws ArgumentOutOfRangeException if Value is set outside its
                    // Minimum and Maximum.
                    nValue = (int)value;
                    LevelLtextBox.Text = nValue.ToString();
                    LevelLtrackBar.Value = nValue;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_RGTLEVELS, ref value, 0))
                {
                    nValue = (int)value;
                    LevelRtextBox.Text = nValue.ToString();
                    LevelRtrackBar.Value = nValue;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, ref value, 0))
                {
                    // How gain is shown depends on m_nMaxGain. Above 5, gain is a number shown on
                    // the text box and track bar. Otherwise it is a mode index shown with radio
                    // buttons.
                    m_nGain = (int)value;
                    SolroLin.OutputDebugString("Gain=" + m_nGain.ToString());
                    if (m_nMaxGain > 5)
                    {
                        GaintextBox.Text = m_nGain.ToString();
                        GaintrackBar.Value = m_nGain;
                    }
                    else
                    {
                        // The CMS radio is shown only when the video image mode capability can be
                        // read, and hidden otherwise.
                        if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, ref nValue))
                        {
                            // When the image mode reads 1, the CMS mode, the gain index is forced to 3 so
                            // that the CMS radio is checked whatever gain value was read.
                            m_nGain = (1 == nValue) ? 3 : m_nGain;
                            CMSradio.Show();
                        }
                        else
                        {
                            CMSradio.Hide();
                        }
                        // Mode index 1 checks HG, 2 checks LG and 3 checks CMS. Any other value,
                        // including 0, checks HDR.
                        switch (m_nGain)
                        {
                            case 1:
                                HDRradio.Checked = false;
                                HGradio.Checked = true;
                                LGradio.Checked = false;
                                CMSradio.Checked = false;
                                break;

                            case 2:
                                HDRradio.Checked = false;
                                HGradio.Checked = false;
                                LGradio.Checked = true;
                                CMSradio.Checked = false;
                                break;

                            case 3:
                                HDRradio.Checked = false;
                                HGradio.Checked = false;
                                LGradio.Checked = false;
                                CMSradio.Checked = true;
                                break;

                            default: // 0
                                HDRradio.Checked = true;
                                HGradio.Checked = false;
                                LGradio.Checked = false;
                                CMSradio.Checked = false;
                                break;
                        }
                    }
                }

                // Every field is set before the struct is passed by ref, because C# requires it.
                // The values only matter if the read fails, and then they are not used.
                TUCAM_TRIGGER_ATTR trgrValue;
                trgrValue.nTgrMode = 0;
                trgrValue.nFrames = 1;
                trgrValue.nBufFrames = 2;
                trgrValue.nDelayTm = 0;
                trgrValue.nExpMode = 0;
                trgrValue.nEdgeMode = 1;
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Cap_GetTrigger(openCam.hIdxTUCam, ref trgrValue))
                {
                    // These fields cache the input trigger settings. StartWaitForFrame later uses
                    // m_nTriMode to decide how to program the trigger.
                    m_nTriMode = trgrValue.nTgrMode;
                    m_nTriExp = trgrValue.nExpMode;
                    m_nTriEdge = trgrValue.nEdgeMode;
                    m_uiTriFrame = (uint)trgrValue.nFrames;
                    // The text box and the track bar both show the delay divided by 1000, the
                    // unit that Applybutton multiplies back.
                    m_uiTriDelay = (uint)(trgrValue.nDelayTm / 1000);
                    DelaystextBox.Text = m_uiTriDelay.ToString();
                    DelaystrackBar.Value = (int)m_uiTriDelay;
                    // Each known trigger mode checks exactly one control. Off and any unknown
                    // value both fall to the default and check Offradio.
                    switch (m_nTriMode)
                    {
                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_STANDARD:
                            Offradio.Checked = false;
                            Standardradio.Checked = true;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = false;
                            break;

                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SYNCHRONOUS:
                            Offradio.Checked = false;
                            Standardradio.Checked = false;
                            SHNradio.Checked = true;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = false;
                            break;

                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_GLOBAL:
                            Offradio.Checked = false;
                            Standardradio.Checked = false;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = true;
                            SWTcheck.Checked = false;
                            break;

                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SOFTWARE:
                            Offradio.Checked = false;
                            Standardradio.Checked = false;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = true;
                            break;

                        default: // 0
                            Offradio.Checked = true;
                            Standardradio.Checked = false;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = false;
                            break;
                    }
                    // Only TUCCE_WIDTH selects width exposure. Any other exposure mode value is
                    // shown as timed.
                    bool bWidthExp = false;
                    if ((int)TUCAM_TRIGGER_EXPOSURE.TUCCE_TIMED == m_nTriExp)
                    {
                        bWidthExp = false;
                    }
                    else if ((int)TUCAM_TRIGGER_EXPOSURE.TUCCE_WIDTH == m_nTriExp)
                    {
                        bWidthExp = true;
                    }
                    if (!bWidthExp)
                    {
                        Timedradio.Checked = true;
                        Widthradio.Checked = false;
                    }
                    else
                    {
                        Timedradio.Checked = false;
                        Widthradio.Checked = true;
                    }

                    // Only TUCAM_EDGE_RISING checks the rising radio. Any other edge value is
                    // shown as falling.
                    bool bRising = false;
                    if ((int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_FALLING == m_nTriEdge)
                    {
                        bRising = false;
                    }
                    else if ((int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_RISING == m_nTriEdge)
                    {
                        bRising = true;
                    }

                    if (bRising)
                    {
                        Risingradio.Checked = true;
                        Fallingradio.Checked = false;
                    }
                    else
                    {
                        Risingradio.Checked = false;
                        Fallingradio.Checked = true;
                    }
                }

                // The last argument selects the channel: 1 is red, 2 is green and 3 is blue, all
                // read under the TUIDP_CHNLGAIN id. The text shows half the raw value, so 128 is
                // displayed as "64.0".
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_RED))
                {
                    nValue = (int)value;
                    tbvRed.Text = string.Format("{0:F1}", value / 2);
                    tbRed.Value = nValue;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_GREEN))
                {
                    nValue = (int)value;
                    tbvGreen.Text = string.Format("{0:F1}", value / 2);
                    tbGreen.Value = nValue;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_BLUE))
                {
                    nValue = (int)value;
                    tbvBlue.Text = string.Format("{0:F1}", value / 2);
                    tbBlue.Value = nValue;
                }

                // Saturation, hue and light are truncated to int and shown raw, unlike the halved
                // channel gains above.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_SATURATION, ref value, 0))
                {
                    nValue = (int)value;
                    tbvSaturation.Text = nValue.ToString();
                    tbSaturation.Value = nValue;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_HUE, ref value, 0))
                {
                    nValue = (int)value;
                    tbvHue.Text = nValue.ToString();
                    tbHue.Value = nValue;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_LIGHT, ref value, 0))
                {
                    nValue = (int)value;
                    tbvLight.Text = nValue.ToString();
                    tbLight.Value = nValue;
                }
                // The capture settings are reset on every refresh: one picture, TIF format and the
                // name prefix "TS". Choices made earlier in the form are overwritten.
                m_nPicNum = 1;
                PicnumtextBox.Text = m_nPicNum.ToString();
                m_nFmtSave = (int)TUFRMT_SAVE.TU_FRMT_SAVE_TIF;
                TIFCheck.Checked = true;
                m_szPicName = "TS";
                PicnametextBox.Text = m_szPicName;

                // ROI
                WidthtextBox.Text = m_uiWidth.ToString();
                // The ROI boxes show the values already held in the fields. They are not read from
                // the camera here.
                HeighttextBox.Text = m_uiHeight.ToString();
                HoffsettextBox.Text = m_uiHOffset.ToString();
                VoffsettextBox.Text = m_uiVOffset.ToString();

                // Output triggers
                InitOutputTrigger();

                // Reads the output trigger for the port that m_opCam reports. Only that port's
                // slot in tgrOutput is overwritten. The other ports keep what they held after
                // InitOutputTrigger.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Cap_GetTriggerOut(m_opCam.hIdxTUCam, ref tgrOutAttr))
                {
                    // A port value that matches none of the three cases changes no slot, but it is
                    // still copied into the fields and the combo below.
                    tgrOutput.nTgrOutPort = tgrOutAttr.nTgrOutPort;
                    switch (tgrOutAttr.nTgrOutPort)
                    {
                        case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_1:
                            tgrOutput.TgrPort1.nTgrOutMode = tgrOutAttr.nTgrOutMode;
                            tgrOutput.TgrPort1.nEdgeMode = tgrOutAttr.nEdgeMode;
                            tgrOutput.TgrPort1.nDelayTm = tgrOutAttr.nDelayTm;
                            tgrOutput.TgrPort1.nWidth = tgrOutAttr.nWidth;
                            break;

                        case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_2:
                            tgrOutput.TgrPort2.nTgrOutMode = tgrOutAttr.nTgrOutMode;
                            tgrOutput.TgrPort2.nEdgeMode = tgrOutAttr.nEdgeMode;
                            tgrOutput.TgrPort2.nDelayTm = tgrOutAttr.nDelayTm;
                            tgrOutput.TgrPort2.nWidth = tgrOutAttr.nWidth;
                            break;

                        case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_3:
                            tgrOutput.TgrPort3.nTgrOutMode = tgrOutAttr.nTgrOutMode;
                            tgrOutput.TgrPort3.nEdgeMode = tgrOutAttr.nEdgeMode;
                            tgrOutput.TgrPort3.nDelayTm = tgrOutAttr.nDelayTm;
                            tgrOutput.TgrPort3.nWidth = tgrOutAttr.nWidth;
                            break;
                    }

                    m_nTgrPort = tgrOutAttr.nTgrOutPort;
                    m_nKind = tgrOutAttr.nTgrOutMode;
                    // The output edge goes to m_nEdge, which updateRadio shows; m_nTriEdge keeps
                    // the input trigger edge read above.
                    m_nEdge = tgrOutAttr.nEdgeMode;
                    m_nDelay = tgrOutAttr.nDelayTm;
                    m_nWidth = tgrOutAttr.nWidth;
                    // The port number is used directly as the combo index, so the combo items must
                    // be in port order. A port past the item count makes SelectedIndex throw.
                    comboBoxPort.SelectedIndex = tgrOutAttr.nTgrOutPort;
                    updateDelayTime(m_nDelay);
                    updateWidth(m_nWidth);
                    updateRadio();
                    EnableOutputTriggerControl(m_nKind);
                }
            }
        }
        #endregion

        /// <summary>
        /// Splits a time in microseconds into minutes, seconds, milliseconds and microseconds. For
        /// example, 75,123,456 us gives 75123456 / 60000000 = 1 min, 75 % 60 = 15 s, 75123 % 1000 =
        /// 123 ms and 456 us. Minutes are not capped at 59, and a NumericUpDown throws when Value
        /// is set past its Maximum.
        /// </summary>
        private void UpdateExposureTime(ulong dwExp)
        {
            m_uMin = (uint)(dwExp / 60000000);
            m_uSec = (uint)(dwExp / (1000 * 1000) % 60);
            m_uMs = (uint)(dwExp / 1000 % 1000);
            m_uUs = (uint)(dwExp % 1000);

            // Setting each Value raises its ValueChanged handler below, which writes the same
            // number back into the field.
            MinUpDown.Value = m_uMin;
            SecUpDown.Value = m_uSec;
            MsUpDown.Value = m_uMs;
            UsUpDown.Value = m_uUs;
        }

        /// <summary>
        /// Sets up a 24-bit BI_RGB bitmap header, and takes the picture box handle, its device
        /// context and a DrawDib handle. biWidth and biHeight are filled in later, per frame, by
        /// WaitForFrame.
        /// </summary>
        private void InitDrawingResource()
        {
            // The unsafe block is needed for sizeof on the BITMAPINFOHEADER struct.
            unsafe
            {
                m_bmpInfo.biSize = sizeof(BITMAPINFOHEADER);
                m_bmpInfo.biPlanes = 1;
                m_bmpInfo.biBitCount = 24;
                m_bmpInfo.biCompression = 0;//BI_RGB

                hDraw = ShowpictureBox.Handle;
                // Every PostMessage in this file sends to this window, which is found by its
                // title. WndProc below sees those messages only when the window with that title is
                // this form.
                hMainWin = SolroLin.FindWindow(null, "SamplePro");
                m_hDC = SolroLin.GetDC(hDraw);
                m_hDib = SolroLin.DrawDibOpen();
            }
        }

        /// <summary>
        /// Body of the worker thread started by StartWaitForFrame. It loops until StopWaitForFrame
        /// clears m_bWaitting, then sets the event that StopWaitForFrame is blocked on.
        /// </summary>
        public void WaitForFrame()
        {
            // These locals start at 0, so the layout check below passes on the first frame
            // whenever m_nCliWidth or m_nCliHeight is nonzero.
            int cliWidth = 0, cliHeight = 0;
            m_nDrawOffX = 0;
            m_nDrawOffY = 0;
            m_nDrawWidth = 0;
            m_nDrawHeight = 0;
            m_nCurWidth = 0;
            m_nCurHeight = 0;
            while (m_bWaitting)
            {
                // The counter goes up on every loop pass, including passes where the wait fails.
                // The rate is posted as frames per second times 1000, so WndProc can show two
                // decimals. For example, 31 passes in 1020 ms gives 31 * 1000000 / 1020 = 30392,
                // shown as "30.39fps".
                m_dwFrmCnt++;
                m_dwITm = SolroLin.GetTickCount() - m_dwSTm;
                if (m_dwITm > 1000)
                {
                    m_fFps = m_dwFrmCnt * 1000 * 1000.0f / m_dwITm;
                    SolroLin.PostMessage(hMainWin, REFRESH_FRAMELABEL, 0, (int)m_fFps);
                    m_dwSTm = SolroLin.GetTickCount();
                    m_dwFrmCnt = 0;
                }

                // The requested format is reset to RGB24 on each pass. The save branch below
                // changes ucFormatGet to RAW or USUAl when it copies the frame.
                m_drawframe.ucFormatGet = (int)TUFRM_FORMATS.TUFRM_FMT_RGB24;
                // This call blocks until a frame arrives. StopWaitForFrame calls
                // TUCAM_Buf_AbortWait so the call returns and the loop condition is checked again.
                // When the call fails, nothing is drawn or saved on that pass.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Buf_WaitForFrame(m_opCamList[m_nCamIndex].hIdxTUCam, ref m_drawframe))
                {
                    // Layout is recomputed when the box size differs from the frame size, or when
                    // m_nCliWidth or m_nCliHeight differ from the last box size used. So when the
                    // box and frame sizes differ, the layout is recomputed on every frame.
                    if (ShowpictureBox.Width != m_drawframe.usWidth ||
                       ShowpictureBox.Height != m_drawframe.usHeight ||
                       m_nCliWidth != cliWidth ||
                       m_nCliHeight != cliHeight)
                    {
                        m_nCurWidth = m_bmpInfo.biWidth = m_drawframe.usWidth;
                        m_nCurHeight = m_bmpInfo.biHeight = m_drawframe.usHeight;
                        cliWidth = ShowpictureBox.Width;
                        cliHeight = ShowpictureBox.Height;

                        float fXScale = (float)cliWidth/ m_nCurWidth;
                        float fYScale = (float)cliHeight/ m_nCurHeight;

                        // The smaller of the two scales is used so the whole frame fits. It is
                        // then truncated to two decimals, which never makes it larger. For
                        // example, an 800x600 box and a 2048x2040 frame give 0.3906 and 0.2941, so
                        // the scale is 0.29. The image is drawn at 593x591, rounded down to
                        // 592x588, at offset (104, 6).
                        m_fScale = fXScale > fYScale ? fYScale : fXScale;
                        m_fScale = (int)(m_fScale*100) / 100.0f;
                        // Frames smaller than the box are drawn at their native size and centred.
                        // They are never enlarged.
                        if (m_fScale < 1.0)
                        {
                            m_nDrawWidth = (int)(m_fScale * m_nCurWidth);
                            m_nDrawHeight = (int)(m_fScale * m_nCurHeight);
                        }
                        else
                        {
                            m_nDrawWidth = m_nCurWidth;
                            m_nDrawHeight = m_nCurHeight;
                        }

                        m_nDrawWidth = (m_nDrawWidth >> 2) << 2;    // rounded to a multiple of 4//
                        m_nDrawHeight = (m_nDrawHeight >> 2) << 2;  // rounded to a multiple of 4//

                        // The drawn image is centred in the box. Integer division puts any odd
                        // leftover pixel on the right or bottom.
                        m_nDrawOffX = (cliWidth - m_nDrawWidth) / 2;
                        m_nDrawOffY = (cliHeight - m_nDrawHeight) / 2;
                    }

                    // A fresh unmanaged copy of the frame header is made for each draw, because
                    // the draw call takes it by pointer; it is freed once the frame is drawn.
                    m_drawing.pFrame = Marshal.AllocHGlobal(Marshal.SizeOf(m_drawframe));
                    Marshal.StructureToPtr(m_drawframe, m_drawing.pFrame, true);
                    m_drawing.nDstX = m_nDrawOffX;
                    m_drawing.nDstY = m_nDrawOffY;
                    m_drawing.nDstWidth = m_nDrawWidth;
                    m_drawing.nDstHeight = m_nDrawHeight;
                    // The whole frame is the source rectangle. Only the destination is scaled.
                    m_drawing.nSrcX = 0;
                    m_drawing.nSrcY = 0;
                    m_drawing.nSrcWidth = m_nCurWidth;
                    m_drawing.nSrcHeight = m_nCurHeight;
                    SolroLin.TUCAM_Draw_Frame(m_opCamList[m_nCamIndex].hIdxTUCam, ref m_drawing);
                    Marshal.FreeHGlobal(m_drawing.pFrame);

                    // save images
                    if (m_bSaving ||m_bTrigger)
                    {
                        if (!Directory.Exists(m_strFilePath))
                        {
                            Directory.CreateDirectory(m_strFilePath, null);
                        }

                        string strAbsFile;
                        DateTime dtime = DateTime.Now;
                        if (UsertimeCheck.Checked)
                        {
                            // The date and time parts are joined with no separators, each at its full
                            // width, so two different times never give the same name.
                            strAbsFile = m_strFilePath + "\\" + dtime.ToString("yyyyMMddHHmmssfff");
                        }
                        else
                        {
                            // Only the time of day, down to the millisecond, follows the prefix.
                            // For example, "TS" at 14:03:07.250 gives TS140307250. No extension is
                            // added here.
                            strAbsFile = m_strFilePath + "\\" + m_szPicName + dtime.ToString("HHmmssfff");

                        }
                        // result stays true only if every save asked for on this frame succeeds.
                        // Only then is the frame counted.
                        bool result = true;
                        // nSaveFmt is a local copy of the format bit mask, so clearing the RAW bit
                        // below leaves m_nFmtSave unchanged for the next frame.
                        int nSaveFmt = m_nFmtSave;

                        // The path string and the header copy are both unmanaged. They are freed
                        // after both save steps, whether the saves succeeded or not.
                        fileSaveDraw.pstrSavePath = Marshal.StringToHGlobalAnsi(strAbsFile);
                        fileSaveDraw.pFrame = Marshal.AllocHGlobal(Marshal.SizeOf(m_drawframe));
                        Marshal.StructureToPtr(m_drawframe, fileSaveDraw.pFrame, true);

                        // With the RAW bit set, the RAW file is written here first. Clearing bit 0
                        // makes the block below run only if another format bit is set, and with
                        // RAW alone nothing is left for it.
                        if (0 != (nSaveFmt & (int)TUFRMT_SAVE.TU_FRMT_SAVE_RAW))
                        {
                            nSaveFmt = nSaveFmt & ~(int)TUFRMT_SAVE.TU_FRMT_SAVE_RAW;
                            fileSaveDraw.nSaveFmt = (int)TUFRMT_SAVE.TU_FRMT_SAVE_RAW;
                            // The copy writes back into m_drawframe, the same header used for
                            // drawing. The format reset at the top of the loop restores RGB24 on
                            // the next pass.
                            m_drawframe.ucFormatGet = (int)TUFRM_FORMATS.TUFRM_FMT_RAW;
                            if (TUCAMRET.TUCAMRET_SUCCESS != SolroLin.TUCAM_Buf_CopyFrame(m_opCamList[m_nCamIndex].hIdxTUCam, ref m_drawframe))
                            {
                                result = false;
                            }
                            else
                            {
                                // The save takes the header of the copy, in the format just asked for.
                                Marshal.StructureToPtr(m_drawframe, fileSaveDraw.pFrame, true);
                                if (TUCAMRET.TUCAMRET_SUCCESS != SolroLin.TUCAM_File_SaveImage(m_opCamList[m_nCamIndex].hIdxTUCam, fileSaveDraw))
                                {
                                    result = false;
                                }
                            }
                        }

                        // All format bits left after RAW are saved in one TUCAM_File_SaveImage
                        // call, from a copy in the usual format. This step is skipped if the RAW
                        // step failed.
                        if (result && 0 != nSaveFmt)
                        {
                            fileSaveDraw.nSaveFmt = nSaveFmt;
                            m_drawframe.ucFormatGet = (int)TUFRM_FORMATS.TUFRM_FMT_USUAl;
                            if (TUCAMRET.TUCAMRET_SUCCESS != SolroLin.TUCAM_Buf_CopyFrame(m_opCamList[m_nCamIndex].hIdxTUCam, ref m_drawframe))
                            {
                                result = false;
                            }
                            else
                            {
                                Marshal.StructureToPtr(m_drawframe, fileSaveDraw.pFrame, true);
                                if (TUCAMRET.TUCAMRET_SUCCESS != SolroLin.TUCAM_File_SaveImage(m_opCamList[m_nCamIndex].hIdxTUCam, fileSaveDraw))
                                {
                                    result = false;
                                }
                            }
                        }

                        Marshal.FreeHGlobal(fileSaveDraw.pstrSavePath);
                        Marshal.FreeHGlobal(fileSaveDraw.pFrame);

                        if (result)
                        {
                            // m_nCntSave counts frames, not files. WndProc multiplies it by
                            // m_nFmtCnt to show a file count. The counter is not reset in this
                            // file.
                            m_nCntSave++;
                            SolroLin.PostMessage(hMainWin, REFRESH_CAPTURELABEL, 0, m_nCntSave);
                            if (m_nCntSave >= m_nPicNum)
                            {
                                m_bSaving = false;
                            }
                        }
                    }
                }
            }
            // Tells StopWaitForFrame that this thread no longer uses the camera's buffer.
            SolroLin.SetEvent(m_hThdWaitForFrame);
            // The thread aborts itself only after the event is set, so StopWaitForFrame is already
            // free to continue.
            WaitForFrameThread.Abort();
        }

        /// <summary>
        /// Turns a byte array into a struct of the given type. The first Marshal.SizeOf(type) bytes
        /// are copied into unmanaged memory and marshalled out. The method returns null when the
        /// array is too short, and extra bytes are ignored.
        /// </summary>
        public static object BytesToStruct(byte[] bytes, Type type)
        {
            //get length of type
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            //apply dis-order memory to structure
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //copy buffer to element
            Marshal.Copy(bytes, 0, structPtr, size);
            //structure output
            object obj = Marshal.PtrToStructure(structPtr, type);
            //release mem
            Marshal.FreeHGlobal(structPtr);

            return obj;
        }

        /// <summary>
        /// Enables or disables the trigger controls together. Every call resets m_uiTriFrame to 1
        /// and the delay to 0. When enabling, the current trigger is read from m_opCam and shown,
        /// as RefreshValue does. The start and stop methods pass !m_bWaitting, so these controls
        /// work only while live view is stopped.
        /// </summary>
        private void EnableTriggerControl(bool bEnable)
        {
            Offradio.Enabled = bEnable;
            Standardradio.Enabled = bEnable;
            SHNradio.Enabled = bEnable;
            Gloabalradio.Enabled = bEnable;
            Timedradio.Enabled = bEnable;
            Widthradio.Enabled = bEnable;
            Risingradio.Enabled = bEnable;
            Fallingradio.Enabled = bEnable;
            m_uiTriFrame = 1;
            m_uiTriDelay = 0;
            DelaystextBox.Text = m_uiTriDelay.ToString();
            DelaystrackBar.Value = 1;
            DelaystextBox.Enabled = bEnable;
            Applybutton.Enabled = bEnable;
            Snapbutton.Enabled = bEnable;
            DelaystrackBar.Enabled = bEnable;
            SWTcheck.Enabled = bEnable;
            if (bEnable)
            {
                // The fields must be assigned before the ref call. Their values are replaced when
                // the read succeeds and unused when it fails.
                TUCAM_TRIGGER_ATTR trgrValue;
                trgrValue.nTgrMode = 0;
                trgrValue.nFrames = 2;
                trgrValue.nBufFrames = 2;
                trgrValue.nDelayTm = 0;
                trgrValue.nExpMode = 0;
                trgrValue.nEdgeMode = 1;
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Cap_GetTrigger(m_opCam.hIdxTUCam, ref trgrValue))
                {

                    m_nTriMode = trgrValue.nTgrMode;
                    m_nTriExp = trgrValue.nExpMode;
                    m_nTriEdge = trgrValue.nEdgeMode;
                    m_uiTriFrame = (uint)(trgrValue.nFrames);
                    // The delay is shown divided by 1000, in the same unit RefreshValue uses.
                    m_uiTriDelay = (uint)trgrValue.nDelayTm / 1000;
                    DelaystextBox.Text = m_uiTriDelay.ToString();
                    DelaystrackBar.Value = (int)m_uiTriDelay;
                    switch (m_nTriMode)
                    {
                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_STANDARD:
                            Offradio.Checked = false;
                            Standardradio.Checked = true;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = false;
                            break;

                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SYNCHRONOUS:
                            Offradio.Checked = false;
                            Standardradio.Checked = false;
                            SHNradio.Checked = true;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = false;
                            break;

                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_GLOBAL:
                            Offradio.Checked = false;
                            Standardradio.Checked = false;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = true;
                            SWTcheck.Checked = false;
                            break;
                        case (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SOFTWARE:
                            Offradio.Checked = false;
                            Standardradio.Checked = false;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = true;
                            break;

                        default: // 0
                            Offradio.Checked = true;
                            Standardradio.Checked = false;
                            SHNradio.Checked = false;
                            Gloabalradio.Checked = false;
                            SWTcheck.Checked = false;
                            break;
                    }

                    bool bWidthExp = false;
                    if ((int)TUCAM_TRIGGER_EXPOSURE.TUCCE_TIMED == m_nTriExp)
                    {
                        bWidthExp = false;
                    }
                    else if ((int)TUCAM_TRIGGER_EXPOSURE.TUCCE_WIDTH == m_nTriExp)
                    {
                        bWidthExp = true;
                    }
                    if (!bWidthExp)
                    {
                        Timedradio.Checked = true;
                        Widthradio.Checked = false;
                    }
                    else
                    {
                        Timedradio.Checked = false;
                        Widthradio.Checked = true;
                        // In width exposure mode the delay track bar and text box stay disabled,
                        // even though the other trigger controls are enabled.
                        DelaystrackBar.Enabled = false;
                        DelaystextBox.Enabled = false;
                    }

                    bool bRising = false;

                    if ((int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_FALLING == m_nTriEdge)
                    {
                        bRising = false;
                    }
                    else if ((int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_RISING == m_nTriEdge)
                    {
                        bRising = true;
                    }
                    if (bRising)
                    {
                        Risingradio.Checked = true;
                        Fallingradio.Checked = false;
                    }
                    else
                    {
                        Risingradio.Checked = false;
                        Fallingradio.Checked = true;
                    }
                }
            }                
        }

        /// <summary>
        /// The resolution can be changed only while live view is stopped, and Capture works only
        /// while it is running. The Live button, the level controls and the name box are always
        /// enabled.
        /// </summary>
        private void EnableControl(bool bLiving)
        {
            LiveButton.Enabled = true;
            ResCombox.Enabled = !bLiving;
            CaptureButton.Enabled = bLiving;
            LevelLlabel.Enabled = true;
            LevelLtrackBar.Enabled = true;
            LevelRlabel.Enabled = true;
            LevelRtrackBar.Enabled = true;
            PicnametextBox.Enabled = true;
        }

        private void SDKSLabel_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the three custom messages on the UI thread. REFRESH_FRAMELABEL and
        /// REFRESH_CAPTURELABEL are posted by the worker thread, and REFRESH_TEMPERATURELABEL by
        /// the timer. Every other message goes to the base form.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case REFRESH_FRAMELABEL:
                    int nFps = (int)m.LParam;
                    // LParam holds the frame rate times 1000. For example, 30392 is shown as
                    // "30.39fps".
                    FrameSpeedLabel.Text = (nFps / 1000.0f).ToString("f2") + "fps";
                    break;

                case REFRESH_TEMPERATURELABEL:
                    // The temperature is read here, on the UI thread, when the message arrives,
                    // and only if a camera handle is open. A failed read leaves the label as it
                    // was.
                    if (m_opCam.hIdxTUCam != IntPtr.Zero
                        && TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_TEMPERATURE, ref dblVal, 0))
                    {
                        Currtemplabel.Text = dblVal.ToString("f2") + "℃";
                    }
                    break;

                case REFRESH_CAPTURELABEL:
                    if (!m_bTrigger)
                    {
                        // The count is scaled by the number of formats. For example, a count of 3
                        // with m_nPicNum 10 and m_nFmtCnt 2 shows "Capturing 6/20success!". In
                        // trigger mode this text is not written.
                        CaptureMSGLabel.Text = "Capturing " + ((int)m.LParam * m_nFmtCnt) + "/" + (m_nPicNum * m_nFmtCnt) + "success!";
                    }
                    // The label is cleared once the posted count equals m_nPicNum, so the finished
                    // total never stays on screen.
                    if ((int)m.LParam == m_nPicNum)
                    {
                        CaptureMSGLabel.Text = "";
                    }
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// The timer does not read the temperature itself. It posts a message, and WndProc does the
        /// read.
        /// </summary>
        private void TemperatureTM_Tick(object sender, EventArgs e)
        {
            SolroLin.PostMessage(hMainWin, REFRESH_TEMPERATURELABEL, 0, 0);
        }
        
        #region WaitForFrame Thread
        /// <summary>
        /// Does nothing if live view is already running. Otherwise it sets the flag first, then
        /// programs the trigger, allocates the buffer, starts capture, creates the event and starts
        /// the worker thread. The thread object must be new, because a Thread can be started only
        /// once, which is why LiveButton_Click makes a new one on each click.
        /// </summary>
        private void StartWaitForFrame(TUCAM_OPEN openCam)
        {
            if (m_bWaitting)
            {
                return;
            }
            m_bWaitting = true;

            // A nonzero event handle means a worker is still tied to the buffer. In that case
            // nothing is started.
            if (IntPtr.Zero == m_hThdWaitForFrame)
            {
                // The frame header is reset to no buffer and RGB24 before TUCAM_Buf_Alloc fills
                // it.
                m_drawframe.pBuffer = IntPtr.Zero;
                m_drawframe.ucFormatGet = (int)TUFRM_FORMATS.TUFRM_FMT_RGB24;
                m_drawframe.uiRsdSize = 1;

                // With a trigger mode set, the camera's current trigger is kept and only the mode
                // changes. With trigger off, the frame count is forced to 1 and the buffer count
                // to 2.
                if (m_nTriMode != (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_OFF)
                {
                    SolroLin.TUCAM_Cap_GetTrigger(openCam.hIdxTUCam, ref attrTgr);
                    attrTgr.nTgrMode = m_nTriMode;
                    SolroLin.TUCAM_Cap_SetTrigger(openCam.hIdxTUCam, attrTgr);
                }
                else
                {
                    SolroLin.TUCAM_Cap_GetTrigger(openCam.hIdxTUCam, ref attrTgr);
                    attrTgr.nTgrMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_OFF;
                    attrTgr.nFrames = 1;
                    attrTgr.nBufFrames = 2;
                    SolroLin.TUCAM_Cap_SetTrigger(openCam.hIdxTUCam, attrTgr);
                }
                SolroLin.TUCAM_Buf_Alloc(openCam.hIdxTUCam, ref m_drawframe);
                // Capture starts in the mode that was just written into attrTgr.
                SolroLin.TUCAM_Cap_Start(openCam.hIdxTUCam, (uint)attrTgr.nTgrMode);

                TUCAM_TRIGGER_ATTR trgrValue;
                trgrValue.nTgrMode = 0;
                trgrValue.nExpMode = 0;
                trgrValue.nFrames = 0;
                trgrValue.nBufFrames = 0;
                trgrValue.nDelayTm = 0;
                trgrValue.nEdgeMode = 0;
                // The trigger is read back only to print the frame count to the console. Nothing
                // else depends on it.
                TUCAMRET res = SolroLin.TUCAM_Cap_GetTrigger(m_opCam.hIdxTUCam, ref trgrValue);
                if (res == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    Console.WriteLine("triggerResult :{0}，frames:{1}", res, trgrValue.nFrames);
                }

                // The frame-rate counters are reset so the first rate covers the time since
                // capture started.
                m_dwFrmCnt = 0;
                m_dwSTm = SolroLin.GetTickCount();

                // This is an auto-reset event created unsignalled. The worker thread sets it as it
                // ends, and StopWaitForFrame waits on it and closes it.
                m_hThdWaitForFrame = SolroLin.CreateEvent(IntPtr.Zero, false, false, string.Empty);
                WaitForFrameThread.Start();
                LiveButton.Text = "Stop";
            }

            // With m_bWaitting now true, Capture is enabled, the resolution is locked and the
            // trigger controls are disabled.
            EnableControl(m_bWaitting);
            EnableTriggerControl(!m_bWaitting);
        }

        /// <summary>
        /// Stops live view in a fixed order. The flags are cleared first, so the worker leaves its
        /// loop once the aborted wait returns. Then the method waits for the worker's event, closes
        /// it, and only after that stops capture and frees the buffer. It does nothing if live view
        /// is not running.
        /// </summary>
        private void StopWaitForFrame(TUCAM_OPEN openCam)
        {
            if (!m_bWaitting)
            {
                return;
            }
            // Clearing m_bSaving stops any capture in progress. A frame already inside the loop
            // may still be saved.
            m_bSaving = false;
            m_bWaitting = false;

            if (IntPtr.Zero != m_hThdWaitForFrame)
            {
                SolroLin.TUCAM_Buf_AbortWait(openCam.hIdxTUCam);
                // The wait has no timeout: the buffer is released only once the worker thread has
                // finished drawing and saving its last frame.
                SolroLin.WaitForSingleObject(m_hThdWaitForFrame, System.UInt32.MaxValue);

                SolroLin.CloseHandle(m_hThdWaitForFrame);
                m_hThdWaitForFrame = IntPtr.Zero;

                // Capture is stopped and the buffer released only after the worker is done,
                // because the worker draws from that buffer.
                SolroLin.TUCAM_Cap_Stop(openCam.hIdxTUCam);
                SolroLin.TUCAM_Buf_Release(openCam.hIdxTUCam);
                LiveButton.Text = "Live";
            }

            EnableControl(m_bWaitting);
            EnableTriggerControl(!m_bWaitting);
        }
        #endregion

        #region Event Processors
        /// <summary>
        /// Writes the new resolution to the camera when a handle is open, then resets the ROI
        /// controls to their unset state: the check box is cleared, and the offset and size fields
        /// are enabled again for a new ROI.
        /// </summary>
        private void ResCombox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_opCam.hIdxTUCam != IntPtr.Zero)
            {
                SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_RESOLUTION, ResCombox.SelectedIndex);
            }
            SetROIButton.Text = "Set ROI";
            ROIcheck.Checked = false;
            Hoffsetlabel.Enabled = true;
            Voffsetlabel.Enabled = true;
            Widthlabel.Enabled = true;
            Heightlabel.Enabled = true;
            HoffsettextBox.Enabled = true;
            VoffsettextBox.Enabled = true;
            WidthtextBox.Enabled = true;
            HeighttextBox.Enabled = true;
            ShowpictureBox.Refresh();
        }

        /// <summary>
        /// Toggles live view. A new Thread is made on every click because a started Thread cannot
        /// be started again. The trigger mode is forced off and m_bTrigger is cleared, so live view
        /// from this button runs free and saves only while capturing.
        /// </summary>
        private void LiveButton_Click(object sender, EventArgs e)
        {
            WaitForFrameThread = new Thread(WaitForFrame);
            m_nTriMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_OFF;
            m_bTrigger = false;
            if (m_bWaitting)
            {
                StopWaitForFrame(m_opCamList[m_nCamIndex]);
            }
            else
            {
                StartWaitForFrame(m_opCamList[m_nCamIndex]);
            }
            EnableControl(m_bWaitting);
        }

        /// <summary>
        /// These four handlers only store the parts. Nothing reaches the camera until
        /// OKButton_Click combines them.
        /// </summary>
        private void MinUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_uMin = (uint)MinUpDown.Value;
        }

        private void SecUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_uSec = (uint)SecUpDown.Value;
        }

        private void MsUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_uMs = (uint)MsUpDown.Value;
        }

        private void UsUpDown_ValueChanged(object sender, EventArgs e)
        {
            m_uUs = (uint)UsUpDown.Value;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // This is the inverse of UpdateExposureTime. For example, 1 min, 15 s, 123 ms and 456
            // us gives 75,123,456 us. The minute term is computed in ulong, since 72 minutes and
            // more are past a uint.
            ulong dwExp = (ulong)m_uMin * 60 * 1000 * 1000 + m_uSec * 1000 * 1000 + m_uMs * 1000 + m_uUs;
            // The total is converted from microseconds to milliseconds, the unit of the exposure
            // property. For example, 75,123,456 us is 75123.456.
            double dblExp = dwExp / 1000.0;
            double dblExpTm = 0.0;

            if (m_opCam.hIdxTUCam != IntPtr.Zero)
            {
                // After writing, the exposure is read back and shown through UpdateExposureTime,
                // so the controls show the value the camera reports rather than the typed parts.
                SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_EXPOSURETM, dblExp, 0);
                SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_EXPOSURETM, ref dblExpTm, 0);
                UpdateExposureTime((ulong)(dblExpTm * 1000));
            }
        }
        #endregion
    }
}
