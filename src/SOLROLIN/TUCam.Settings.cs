/*
 * Event handlers for the settings panel of the camera form. Most of them copy a control's value
 * into a field and, when m_opCam.hIdxTUCam is open, pass it to the camera through SolroLin
 * property or capability calls. The trigger radios only store mode, exposure and edge fields,
 * which Applybutton_Click sends together. The capture and ROI boxes fill fields that
 * CaptureButton_Click and SetROIButton_Click read. Applying a trigger, changing the ROI and
 * switching cameras each stop the frame-wait thread, change the setting, then start a new thread.
 * Several bars use an m_b...Range flag that skips one value change, so code can set them without
 * writing to the camera.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using TUCAMAPI;

namespace SOLROLIN
{
    public partial class TUCam : Form
    {
        /// <summary>
        /// Acts only when m_nMaxGain is 5 or less; above that, all four gain-mode radios do
        /// nothing. Checking this radio stores gain 0, sends it as the global gain and unchecks the
        /// other three. Each uncheck raises that radio's handler, which does nothing because its
        /// radio is no longer checked.
        /// </summary>
        private void HDRradio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nMaxGain > 5)
            {
                return;
            }

            if (HDRradio.Checked)
            {
                m_nGain = 0;
                int nDRatio = 0;
                HGradio.Checked = false;
                LGradio.Checked = false;
                CMSradio.Checked = false;

                if (IntPtr.Zero != m_opCam.hIdxTUCam)
                {
                    SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, m_nGain);

                    // The image mode is read first, so it is written only when it differs from
                    // what m_nImgMode asks for. m_nImgMode 1 forces mode 0, 2 forces mode 2, and 0
                    // or any other value leaves the camera's mode alone. A failed read skips this
                    // step, but the gain has already been sent.
                    if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, ref nDRatio))
                    {
                        switch (m_nImgMode)
                        {                                                    
                            case 0:
                                break;
                            case 1:
                                if (0 != nDRatio)
                                {
                                    SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 0);
                                }
                                break;
                            case 2:
                                if (2 != nDRatio)
                                {
                                    SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 2);
                                }
                                break;                                
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as HDRradio_CheckedChanged with gain 1. For example, with m_nImgMode 1 and the
        /// camera reporting mode 2, the gain is set to 1 and the mode is set back to 0.
        /// </summary>
        private void HGradio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nMaxGain > 5)
            {
                return;
            }

            if (HGradio.Checked)
            {
                m_nGain = 1;
                int nDRatio = 0;
                HDRradio.Checked = false;
                LGradio.Checked = false;
                CMSradio.Checked = false;

                if (IntPtr.Zero != m_opCam.hIdxTUCam)
                {
                    SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, m_nGain);

                    if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, ref nDRatio))
                    {
                        switch (m_nImgMode)
                        {
                            case 0:
                                break;
                            case 1:
                                if (0 != nDRatio)
                                {
                                    SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 0);
                                }
                                break;
                            case 2:
                                if (2 != nDRatio)
                                {
                                    SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 2);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as HDRradio_CheckedChanged with gain 2.
        /// </summary>
        private void LGradio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nMaxGain > 5)
            {
                return;
            }

            if (LGradio.Checked)
            {
                m_nGain = 2;
                int nDRatio = 0;
                HDRradio.Checked = false;
                HGradio.Checked = false;                
                CMSradio.Checked = false;

                if (IntPtr.Zero != m_opCam.hIdxTUCam)
                {
                    SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, m_nGain);

                    if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, ref nDRatio))
                    {
                        switch (m_nImgMode)
                        {
                            case 0:
                                break;
                            case 1:
                                if (0 != nDRatio)
                                {
                                    SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 0);
                                }
                                break;
                            case 2:
                                if (2 != nDRatio)
                                {
                                    SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 2);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other three radios, this one stores 3 in m_nGain but sends a global gain of
        /// 0.0. It also ignores m_nImgMode and moves the image mode to 1 whenever the read succeeds
        /// and reports anything else.
        /// </summary>
        private void CMSradio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nMaxGain > 5)
            {
                return;
            }

            if (CMSradio.Checked)
            {
                HDRradio.Checked = false;
                HGradio.Checked = false;
                LGradio.Checked = false;
                m_nGain = 3;
                int nDRatio = 0;

                if (IntPtr.Zero != m_opCam.hIdxTUCam)
                {
                    SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, 0.0);

                    if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, ref nDRatio))
                    {
                        if (1 != nDRatio)
                        {
                            SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// m_bGainRange is a one-shot skip: while it is false, the next value change only sets it
        /// back to true and sends nothing. m_nGain follows the bar even with no camera open, but
        /// the text box is updated only when the camera accepts the gain, so a rejected value
        /// leaves the old number shown.
        /// </summary>
        private void GaintrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bGainRange)
            {
                m_bGainRange = true;
                return;
            }

            m_nGain = GaintrackBar.Value;

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, m_nGain))
                {
                    GaintextBox.Text = m_nGain.ToString();
                }
            }
        }

        /// <summary>
        /// The check state maps to 1 or 0 for the horizontal flip. The call's result is not read,
        /// so after a failed call the box can differ from the camera.
        /// </summary>
        private void HFlipcheck_CheckedChanged(object sender, EventArgs e)
        {
            int nState = 0;
            if (true == HFlipcheck.Checked)
            {
                nState = 1;
            }
            else
            {
                nState = 0;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_HFLIP, nState);
            }
        }

        /// <summary>
        /// Vertical counterpart of HFlipcheck_CheckedChanged, using the same 1/0 mapping.
        /// </summary>
        private void VFlipcheck_CheckedChanged(object sender, EventArgs e)
        {
            int nState = 0;
            if (true == VFlipcheck.Checked)
            {
                nState = 1;
            }
            else
            {
                nState = 0;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_VFLIP, nState);
            }
        }

        /// <summary>
        /// Has no body, so toggling this box sends nothing to the camera.
        /// </summary>
        private void AutoLevelcheck_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The left bar's own value is what gets sent here, and the left box is refreshed only when
        /// the camera accepts it.
        /// </summary>
        private void LevelLtrackBar_ValueChanged(object sender, EventArgs e)
        {
            int nLeftLvl = LevelLtrackBar.Value;
            int nRightLvl = LevelRtrackBar.Value;
            // Keeps the dark level below the white level. With left 100 and right 90, right
            // becomes 101; setting the right bar raises its own handler, which sends the new right
            // level.
            if (nLeftLvl >= nRightLvl)
            {
                nRightLvl = nLeftLvl + 1;
                // With a right maximum of 255, left moved to 255 and right at 200, right is raised
                // to 255. If m_bRLvlRange is set, the right handler then lowers left to 254, so
                // the camera ends with 254 and 255.
                nRightLvl = (LevelRtrackBar.Maximum < nRightLvl) ? LevelRtrackBar.Maximum : nRightLvl;
                LevelRtrackBar.Value = nRightLvl;
                LevelRtextBox.Text = nRightLvl.ToString();
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_LFTLEVELS, LevelLtrackBar.Value))
                {
                    LevelLtextBox.Text = LevelLtrackBar.Value.ToString();
                }
            }
        }

        private void LevelRtrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The first change after m_bRLvlRange is cleared is ignored, so setting up the range
            // from code does not send a right level.
            if (false == m_bRLvlRange)
            {
                m_bRLvlRange = true;
                return;
            }
            
            int nLeftLvl = LevelLtrackBar.Value;
            int nRightLvl = LevelRtrackBar.Value;
            // Mirror of the left bar's rule: left is pushed to one below right, floored at 0.
            // Setting the left bar raises its handler, which sends the new left level before the
            // right level is sent below.
            if (nLeftLvl >= nRightLvl)
            {
                nLeftLvl = nRightLvl - 1;
                nLeftLvl = (0 > nLeftLvl) ? 0 : nLeftLvl;
                LevelLtrackBar.Value = nLeftLvl;
                LevelLtextBox.Text = nLeftLvl.ToString();                           
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_RGTLEVELS, LevelRtrackBar.Value))
                {
                    LevelRtextBox.Text = LevelRtrackBar.Value.ToString();
                }
            }                        
        }

        /// <summary>
        /// The box shows the bar value minus 50 with a degree sign, so position 40 reads "-10 ℃".
        /// The raw bar value, not the shifted one, goes to the temperature property. With no camera
        /// open, not even the box is updated.
        /// </summary>
        private void CoolingtrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                int nValue = CoolingtrackBar.Value;

                CoolingtextBox.Text = (nValue - 50).ToString() + " ℃";

                SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_TEMPERATURE, nValue);
            }
        }

        /// <summary>
        /// The combo's zero-based selected index is passed unchanged as the fan gear value, so item
        /// order decides what is sent.
        /// </summary>
        private void Curtempcombox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_FAN_GEAR, Curtempcombox.SelectedIndex);
            }
        }

        /// <summary>
        /// Each value set here raises the matching handler, so the left level is sent before the
        /// right level, followed by the flips, gain mode and cooling.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // attrProp is a shared field. nIdxChn is set once here and kept for the second query,
            // which changes only idProp.
            attrProp.nIdxChn = 0;
            attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_LFTLEVELS;
            // The left level range comes from the camera, and the bar is reset to that range's
            // minimum.
            if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp))
            {
                LevelLtrackBar.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                // A TrackBar raises ValueChanged only when its value actually changes, so a bar
                // already at its minimum sends nothing here.
                LevelLtrackBar.Value = (int)(attrProp.dbValMin);                
            }

            attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_RGTLEVELS;
            // The right level bar is reset to the maximum of its range.
            if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp))
            {
                LevelRtrackBar.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                // This assignment goes through the m_bRLvlRange skip in the right bar's handler,
                // so whether the right level is sent depends on that flag.
                LevelRtrackBar.Value = (int)(attrProp.dbValMax);                 
            }

            HFlipcheck.Checked = false;
            VFlipcheck.Checked = false;
            // Checking HDRradio raises its handler, which sets gain 0 and adjusts the image mode.
            // If HDRradio is already checked, no event fires and no gain is sent. The cooling bar
            // at 40 then reads "-10 ℃".
            HDRradio.Checked = true;
            CoolingtrackBar.Value = 40;
        }

        /// <summary>
        /// Turning triggering off disables every exposure, edge and delay control. Nothing reaches
        /// the camera until Applybutton_Click.
        /// </summary>
        private void Offradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_OFF;
            Timedradio.Enabled = false;
            Widthradio.Enabled = false;
            Risingradio.Enabled = false;
            Fallingradio.Enabled = false;
            DelaystrackBar.Enabled = false;
            DelaystextBox.Enabled = false;
        }

        /// <summary>
        /// bDelay is true only for width exposure, so the delay controls are disabled for width and
        /// enabled for timed or any other exposure value.
        /// </summary>
        private void Standardradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_STANDARD;
            Timedradio.Enabled = true;
            Widthradio.Enabled = true;
            Risingradio.Enabled = true;
            Fallingradio.Enabled = true;


            bool bDelay = false;
            switch (m_nTriExp)
            {

                case (int)TUCAM_TRIGGER_EXPOSURE.TUCCE_TIMED:
                    bDelay = false;
                    break;
                case (int)TUCAM_TRIGGER_EXPOSURE.TUCCE_WIDTH:
                    bDelay = true;
                    break;
                default:
                    break;
            }
            DelaystextBox.Enabled = !bDelay;
            DelaystrackBar.Enabled = !bDelay;
        }

        /// <summary>
        /// Synchronous mode forces width exposure. Checking Widthradio raises its handler, which
        /// also sets the delay to 0. Timed exposure stays unavailable in this mode.
        /// </summary>
        private void SHNradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SYNCHRONOUS;
            m_nTriExp = (int)TUCAM_TRIGGER_EXPOSURE.TUCCE_WIDTH;
            
            Timedradio.Checked = false;
            Widthradio.Checked = true;

            Timedradio.Enabled = false;
            Widthradio.Enabled = true;
            Risingradio.Enabled = true;
            Fallingradio.Enabled = true;
            DelaystextBox.Enabled = false;
            DelaystrackBar.Enabled = false;
        }

        /// <summary>
        /// Global mode leaves the exposure choice open but always disables the delay controls.
        /// Applybutton_Click also sends a zero delay for this mode.
        /// </summary>
        private void Gloabalradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_GLOBAL;
            Timedradio.Enabled = true;
            Widthradio.Enabled = true;
            Risingradio.Enabled = true;
            Fallingradio.Enabled = true;
            DelaystextBox.Enabled = false;
            DelaystrackBar.Enabled = false;
        }

        /// <summary>
        /// Timed exposure turns the delay controls on and keeps whatever delay is already stored in
        /// m_uiTriDelay.
        /// </summary>
        private void Timedradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriExp = (int)TUCAM_TRIGGER_EXPOSURE.TUCCE_TIMED;
            DelaystrackBar.Enabled = true;
            DelaystextBox.Enabled = true;
        }

        /// <summary>
        /// Width exposure clears the stored delay and shows 0. Setting the bar raises
        /// DelaystrackBar_ValueChanged, which stores the same 0.
        /// </summary>
        private void Widthradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriExp = (int)TUCAM_TRIGGER_EXPOSURE.TUCCE_WIDTH;
            m_uiTriDelay = 0;

            DelaystextBox.Text = m_uiTriDelay.ToString();
            DelaystrackBar.Value = (int)m_uiTriDelay;
            DelaystextBox.Enabled = false;
            DelaystrackBar.Enabled = false;
        }

        /// <summary>
        /// Only stores the edge choice; like the other trigger options, it reaches the camera in
        /// Applybutton_Click.
        /// </summary>
        private void Risingradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriEdge = (int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_RISING;
        }

        private void Fallingradio_CheckedChanged(object sender, EventArgs e)
        {
            m_nTriEdge = (int)TUCAM_TRIGGER_EDGE.TUCAM_EDGE_FALLING;
        }

        /// <summary>
        /// bSWT is read before the box may be unchecked below, so the rest of this call acts on the
        /// value the user set. If frames are being waited for, the wait is stopped first. When
        /// software trigger was already the active mode, the box is also unchecked, which raises
        /// this handler again.
        /// </summary>
        private void SWTcheck_CheckedChanged(object sender, EventArgs e)
        {
            bool bSWT = SWTcheck.Checked;

            if (m_bWaitting)
            {
                StopWaitForFrame(m_opCamList[m_nCamIndex]);
                if ((int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SOFTWARE == m_nTriMode)
                {
                    SWTcheck.Checked = false;
                }
            }

            // Unchecking falls back to trigger off, not to whichever hardware mode radio was
            // selected before.
            if (bSWT)
            {
                m_nTriMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SOFTWARE;
            }
            else
            {
                m_nTriMode = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_OFF;
            }

            // While software trigger is on, every hardware trigger option and the delay controls
            // are disabled. The delay is reset to 0 in both cases.
            Offradio.Enabled = !bSWT;
            Standardradio.Enabled = !bSWT;
            SHNradio.Enabled = !bSWT;
            Gloabalradio.Enabled = !bSWT;
            Timedradio.Enabled = !bSWT;
            Widthradio.Enabled = !bSWT;
            Risingradio.Enabled = !bSWT;
            Fallingradio.Enabled = !bSWT;
            m_uiTriDelay = 0;

            DelaystextBox.Text = m_uiTriDelay.ToString();
            DelaystrackBar.Value = (int)m_uiTriDelay;
            DelaystextBox.Enabled = !bSWT;
            DelaystrackBar.Enabled = !bSWT;
        }

        /// <summary>
        /// Rewriting the name box raises PicnametextBox_TextChanged, which stores the same text
        /// back into m_szPicName. The result of the trigger call is not read.
        /// </summary>
        private void Snapbutton_Click(object sender, EventArgs e)
        {
            PicnametextBox.Text = m_szPicName;
            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                SolroLin.TUCAM_Cap_DoSoftwareTrigger(m_opCam.hIdxTUCam);
            }
        }

        /// <summary>
        /// Moves the bar to the stored m_uiTriDelay. If the bar already holds that value, no event
        /// fires.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            DelaystrackBar.Value = (int)m_uiTriDelay;
        }

        /// <summary>
        /// Sends the trigger mode, exposure and edge collected by the radio handlers as one
        /// TUCAM_TRIGGER_ATTR, between a stop and a restart of the frame-wait thread. m_nCntSave is
        /// reset, so a capture count starts again from zero.
        /// </summary>
        private void Applybutton_Click(object sender, EventArgs e)
        {                         
            // Synchronous and global modes always get a zero delay, whatever the bar showed.
            if ((int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_SYNCHRONOUS == m_nTriMode || (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_GLOBAL == m_nTriMode)
            {
                m_uiTriDelay = 0;

                DelaystextBox.Text = m_uiTriDelay.ToString();
                DelaystrackBar.Value = (int)m_uiTriDelay;
            }
            
            m_nCntSave = 0;

            // The restart below runs only if m_bWaitting is false by then, so it relies on
            // StopWaitForFrame leaving the flag false.
            if (m_bWaitting)
            {
                StopWaitForFrame(m_opCamList[m_nCamIndex]);                
                EnableControl(m_bWaitting);
            }
            
            TUCAM_TRIGGER_ATTR tgrAttr;
            tgrAttr.nTgrMode = m_nTriMode;
            tgrAttr.nExpMode = m_nTriExp;
            tgrAttr.nEdgeMode = m_nTriEdge;
            // One frame per trigger and three buffered frames are fixed. The delay is scaled by
            // 1000, so a bar value of 5 is sent as 5000.
            tgrAttr.nFrames = 1;
            tgrAttr.nBufFrames = 3;
            tgrAttr.nDelayTm = (int)m_uiTriDelay * 1000;

            // m_bTrigger is true for every mode except off, including software trigger.
            m_bTrigger = (int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_OFF != m_nTriMode;

            TUCAMRET iRet =SolroLin.TUCAM_Cap_SetTrigger(m_opCam.hIdxTUCam, tgrAttr);
            
            // The return code is only written to the console in hex; a failure does not prevent
            // the restart below.
            System.Console.WriteLine("trigger result :{0:X}", iRet);

            if (false == m_bWaitting)
            {
                // A new Thread object is needed each time, because a .NET thread cannot be started
                // twice.
                WaitForFrameThread = new System.Threading.Thread(WaitForFrame);
                StartWaitForFrame(m_opCamList[m_nCamIndex]);
                EnableControl(m_bWaitting);
            }

            // With any trigger mode active, ResCombox, LiveButton and CaptureButton are disabled;
            // trigger off turns them back on.
            if((int)TUCAM_TRIGGER_MODE.TUCCM_TRIGGER_OFF == m_nTriMode)
            {
                ResCombox.Enabled = true;
                LiveButton.Enabled = true;
                CaptureButton.Enabled = true;
            }
            else
            {
                ResCombox.Enabled = false;
                LiveButton.Enabled = false;
                CaptureButton.Enabled = false;
            }
            // Snapbutton and SWTcheck are usable only while frames are being waited for.
            Snapbutton.Enabled = m_bWaitting;
            SWTcheck.Enabled = m_bWaitting;

            ShowpictureBox.Refresh();
        }

        /// <summary>
        /// The bar is the only place the delay is set from the UI; the box text follows it.
        /// </summary>
        private void DelaystrackBar_ValueChanged(object sender, EventArgs e)
        {
            m_uiTriDelay = (uint)DelaystrackBar.Value;
            DelaystextBox.Text = m_uiTriDelay.ToString();
        }

        /// <summary>
        /// Writing m_uiTriDelay back into the box means the box shows the stored delay, whatever is
        /// typed into it.
        /// </summary>
        private void DelaystextBox_TextChanged(object sender, EventArgs e)
        {
            DelaystextBox.Text = m_uiTriDelay.ToString();
        }

        /// <summary>
        /// Codes 48 to 57 are the ASCII digits and 8 is backspace, so these are the only typed
        /// characters the numeric boxes below accept.
        /// </summary>
        private void DelaystextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char c = e.KeyChar;

                //对输入的非数字字符拦截
                if (((c < 48) || (c > 57)) && (c != 8))
                {
                    e.Handled = true;
                }
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// Only arms saving: it resets m_nCntSave and sets m_bSaving, and writes no file itself. A
        /// name is required unless UsertimeCheck is on. For example, with an empty name, one
        /// picture and TIF checked, saving still starts when UsertimeCheck is checked.
        /// </summary>
        private void CaptureButton_Click(object sender, EventArgs e)
        {
            if ("" == m_szPicName && false == UsertimeCheck.Checked)
            {
                MessageBox.Show("Capture picture name must be not empty!");
                return;
            }
            
            // Both m_nPicNum and m_nFmtCnt must be at least 1. An empty number box or no checked
            // format shows the message and leaves m_bSaving unchanged.
            if ((0 < m_nPicNum) && (0 < m_nFmtCnt))
            {
                m_nCntSave = 0;
                m_bSaving = true;
            }
            else
            {
                MessageBox.Show("Capture picture number and format must be more than 1!");
            }
        }

        /// <summary>
        /// The folder is stored only on OK, so cancelling keeps the previous path. The dialog is
        /// disposed after either result.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (DialogResult.OK  == dialog.ShowDialog())
            {
                m_strFilePath = dialog.SelectedPath;
                PathtextBox.Text = m_strFilePath;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Keeps m_szPicName equal to the box text, including the empty string that
        /// CaptureButton_Click rejects.
        /// </summary>
        private void PicnametextBox_TextChanged(object sender, EventArgs e)
        {
            m_szPicName = PicnametextBox.Text;
        }

        /// <summary>
        /// With UsertimeCheck on, the name box is locked and CaptureButton_Click no longer requires
        /// a name.
        /// </summary>
        private void UsertimeCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (UsertimeCheck.Checked)
            {
                PicnametextBox.Enabled = false;
            }
            else
            {
                PicnametextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Each format box sets or clears its own TUFRMT_SAVE flag in m_nFmtSave and moves
        /// m_nFmtCnt by one. The count therefore tracks how many boxes are checked, provided it
        /// starts in step with them. For example, checking TIF and PNG gives 2, and unchecking PNG
        /// brings it back to 1.
        /// </summary>
        private void TIFCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (TIFCheck.Checked)
            {
                m_nFmtSave |= (int)TUFRMT_SAVE.TU_FRMT_SAVE_TIF;
                m_nFmtCnt++;
            }
            else
            {
                m_nFmtSave &= ~((int)TUFRMT_SAVE.TU_FRMT_SAVE_TIF);
                m_nFmtCnt--;
            }
        }

        /// <summary>
        /// Same flag-and-count pattern for RAW, as for JPG, PNG and BMP below.
        /// </summary>
        private void RAWCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (RAWCheck.Checked)
            {
                m_nFmtSave |= (int)TUFRMT_SAVE.TU_FRMT_SAVE_RAW;
                m_nFmtCnt++;
            }
            else
            {
                m_nFmtSave &= ~((int)TUFRMT_SAVE.TU_FRMT_SAVE_RAW);
                m_nFmtCnt--;
            }
        }

        private void JPGCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (JPGCheck.Checked)
            {
                m_nFmtSave |= (int)TUFRMT_SAVE.TU_FRMT_SAVE_JPG;
                m_nFmtCnt++;
            }
            else
            {
                m_nFmtSave &= ~((int)TUFRMT_SAVE.TU_FRMT_SAVE_JPG);
                m_nFmtCnt--;
            }
        }

        private void PNGCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (PNGCheck.Checked)
            {
                m_nFmtSave |= (int)TUFRMT_SAVE.TU_FRMT_SAVE_PNG;
                m_nFmtCnt++;
            }
            else
            {
                m_nFmtSave &= ~((int)TUFRMT_SAVE.TU_FRMT_SAVE_PNG);
                m_nFmtCnt--;
            }
        }

        private void BMPCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (BMPCheck.Checked)
            {
                m_nFmtSave |= (int)TUFRMT_SAVE.TU_FRMT_SAVE_BMP;
                m_nFmtCnt++;
            }
            else
            {
                m_nFmtSave &= ~((int)TUFRMT_SAVE.TU_FRMT_SAVE_BMP);
                m_nFmtCnt--;
            }
        }

        /// <summary>
        /// An empty box means zero pictures. Otherwise the text is parsed and written back in
        /// normal form, so "007" becomes "7". Text that does not fit an int, such as eleven digits,
        /// parses as 0 and the box shows "0". Writing Text raises this handler again with the
        /// normalised text.
        /// </summary>
        private void PicnumtextBox_TextChanged(object sender, EventArgs e)
        {
            if ("" == PicnumtextBox.Text)
            {
                m_nPicNum = 0;
            }
            else
            {
                int.TryParse(PicnumtextBox.Text, out m_nPicNum);
                PicnumtextBox.Text = m_nPicNum.ToString();
                PicnumtextBox.Refresh();
            }
        }

        private void PicnumtextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {                
                char c = e.KeyChar;

                //对输入的非数字字符拦截
                if (((c < 48) || (c > 57)) && (c != 8))
                {
                    e.Handled = true;
                }               
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// Toggles between a region and the full frame, using ROIcheck as the record of which one
        /// is active. Frame waiting is stopped before the change and restarted afterwards.
        /// </summary>
        private void SetROIButton_Click(object sender, EventArgs e)
        {
            if (m_bWaitting)
            {
                StopWaitForFrame(m_opCamList[m_nCamIndex]);
                EnableControl(m_bWaitting);
            }

            TUCAM_ROI_ATTR roiAttr;

            // With a region active, this branch sends a disabled ROI with zero offsets and the
            // stored width and height. It then unlocks the edit boxes so a new region can be
            // typed.
            if (true == ROIcheck.Checked)
            {
                roiAttr.bEnable = false;
                roiAttr.nVOffset = 0;
                roiAttr.nHOffset = 0;
                roiAttr.nWidth = (int)m_uiWidth;
                roiAttr.nHeight = (int)m_uiHeight;

                ROIcheck.Checked = false;
                Hoffsetlabel.Enabled = true;
                Voffsetlabel.Enabled = true;
                Widthlabel.Enabled = true;
                Heightlabel.Enabled = true;
                HoffsettextBox.Enabled = true;
                VoffsettextBox.Enabled = true;
                WidthtextBox.Enabled = true;
                HeighttextBox.Enabled = true;

                m_uiWidth = (uint)roiAttr.nWidth;
                m_uiHeight = (uint)roiAttr.nHeight;

                SolroLin.TUCAM_Cap_SetROI(m_opCamList[m_nCamIndex].hIdxTUCam, roiAttr);

                SetROIButton.Text = "Set ROI";
            }
            else
            {
                // The shift pair rounds each value down to a multiple of 4, so an offset of 1027
                // is sent as 1024. VoffsettextBox_Leave does not round, so this is where the
                // vertical offset gets aligned.
                roiAttr.bEnable = true;
                roiAttr.nVOffset = ((int)m_uiVOffset >> 2) << 2;
                roiAttr.nHOffset = ((int)m_uiHOffset >> 2) << 2;
                roiAttr.nWidth = ((int)m_uiWidth >> 2) << 2;
                roiAttr.nHeight = ((int)m_uiHeight >> 2) << 2;

                SolroLin.TUCAM_Cap_SetROI(m_opCamList[m_nCamIndex].hIdxTUCam, roiAttr);

                // The ROI is read back into the fields, so the boxes below show what the camera
                // reports rather than what was sent.
                SolroLin.TUCAM_Cap_GetROI(m_opCamList[m_nCamIndex].hIdxTUCam, ref roiAttr);
                m_uiVOffset = (uint)roiAttr.nVOffset;
                m_uiHOffset = (uint)roiAttr.nHOffset;
                m_uiWidth = (uint)roiAttr.nWidth;
                m_uiHeight = (uint)roiAttr.nHeight;

                ROIcheck.Checked = true;
                Hoffsetlabel.Enabled = false;
                Voffsetlabel.Enabled = false;
                Widthlabel.Enabled = false;
                Heightlabel.Enabled = false;
                HoffsettextBox.Enabled = false;
                VoffsettextBox.Enabled = false;
                WidthtextBox.Enabled = false;
                HeighttextBox.Enabled = false;

                SetROIButton.Text = "Set Full";
            }

            WidthtextBox.Text = m_uiWidth.ToString();
            HeighttextBox.Text = m_uiHeight.ToString();
            HoffsettextBox.Text = m_uiHOffset.ToString();
            VoffsettextBox.Text = m_uiVOffset.ToString();

            ShowpictureBox.Refresh();

            if (false == m_bWaitting)
            {
                WaitForFrameThread = new System.Threading.Thread(WaitForFrame);
                StartWaitForFrame(m_opCamList[m_nCamIndex]);
                EnableControl(m_bWaitting);
            }
        }

        private void HoffsettextBox_TextChanged(object sender, EventArgs e)
        {
            if("" == HoffsettextBox.Text)
            {
                m_uiHOffset = 0;
            }
            else if (!uint.TryParse(HoffsettextBox.Text, out m_uiHOffset))
            {
                // Only digits can be typed, so a number too long for uint is over the cap.
                m_uiHOffset = uint.MaxValue;
            }
        }

        private void HoffsettextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char c = e.KeyChar;

                //对输入的非数字字符拦截
                if (((c < 48) || (c > 57)) && (c != 8))
                {
                    e.Handled = true;
                }
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// On leaving the box, the offset is capped at 2048 or else rounded down to a multiple of
        /// 4. So 3000 becomes 2048 and 1027 becomes 1024; the cap is itself a multiple of 4, so
        /// both paths give an aligned value.
        /// </summary>
        private void HoffsettextBox_Leave(object sender, EventArgs e)
        {                      
            uint uMulOf4 = 0;
            if (m_uiHOffset > 2048)
            {
                m_uiHOffset = 2048;
            }
            else
            {
                uMulOf4 = m_uiHOffset / 4;
                m_uiHOffset = uMulOf4 * 4;
            }

            HoffsettextBox.Text = m_uiHOffset.ToString();            
        }

        private void VoffsettextBox_TextChanged(object sender, EventArgs e)
        {
            if ("" == VoffsettextBox.Text)
            {
                m_uiVOffset = 0;
            }
            else if (!uint.TryParse(VoffsettextBox.Text, out m_uiVOffset))
            {
                // Only digits can be typed, so a number too long for uint is over the cap.
                m_uiVOffset = uint.MaxValue;
            }
        }

        private void VoffsettextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char c = e.KeyChar;

                //对输入的非数字字符拦截
                if (((c < 48) || (c > 57)) && (c != 8))
                {
                    e.Handled = true;
                }
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// The vertical offset is only capped at 2048, not rounded, so 1027 stays 1027 until
        /// SetROIButton_Click sends it as 1024.
        /// </summary>
        private void VoffsettextBox_Leave(object sender, EventArgs e)
        {                       
            if (m_uiVOffset > 2048)
            {
                m_uiVOffset = 2048;
            }
            VoffsettextBox.Text = m_uiVOffset.ToString();            
        }

        /// <summary>
        /// An empty box falls back to a width of 100, not 0. Since 100 is a multiple of 4, it
        /// passes the rounding in WidthtextBox_Leave unchanged.
        /// </summary>
        private void WidthtextBox_TextChanged(object sender, EventArgs e)
        {
            if ("" == WidthtextBox.Text)
            {
                m_uiWidth = 100;
            }
            else if (!uint.TryParse(WidthtextBox.Text, out m_uiWidth))
            {
                // Only digits can be typed, so a number too long for uint is over the cap.
                m_uiWidth = uint.MaxValue;
            }
        }

        private void WidthtextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char c = e.KeyChar;

                //对输入的非数字字符拦截
                if (((c < 48) || (c > 57)) && (c != 8))
                {
                    e.Handled = true;
                }
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// Same cap and rounding as the horizontal offset: 2050 becomes 2048, 1001 becomes 1000,
        /// and any value below 4, such as 3, becomes 0.
        /// </summary>
        private void WidthtextBox_Leave(object sender, EventArgs e)
        {
            uint uMulOf4 = 0;
            if (m_uiWidth > 2048)
            {
                m_uiWidth = 2048;
            }
            else
            {
                uMulOf4 = m_uiWidth / 4;
                m_uiWidth = uMulOf4 * 4;
            }            
            WidthtextBox.Text = m_uiWidth.ToString();
        }

        /// <summary>
        /// As with width, an empty box means 100.
        /// </summary>
        private void HeighttextBox_TextChanged(object sender, EventArgs e)
        {
            if ("" == HeighttextBox.Text)
            {
                m_uiHeight = 100;
            }
            else if (!uint.TryParse(HeighttextBox.Text, out m_uiHeight))
            {
                // Only digits can be typed, so a number too long for uint is over the cap.
                m_uiHeight = uint.MaxValue;
            }
        }

        private void HeighttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char c = e.KeyChar;

                //对输入的非数字字符拦截
                if (((c < 48) || (c > 57)) && (c != 8))
                {
                    e.Handled = true;
                }
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// Same cap and rounding as width, so a height of 3 becomes 0.
        /// </summary>
        private void HeighttextBox_Leave(object sender, EventArgs e)
        {
            uint uMulOf4 = 0;
            if (m_uiHeight > 2048)
            {
                m_uiHeight = 2048;
            }
            else
            {
                uMulOf4 = m_uiHeight / 4;
                m_uiHeight = uMulOf4 * 4;
            }            

            HeighttextBox.Text = m_uiHeight.ToString();
        }

        private void ROIcheck_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Writes the serial from m_szSN and reads it back into the same buffer to show on SNLabel.
        /// The buffer is then freed and the camera information reloaded, whatever the result.
        /// </summary>
        private void Writebutton_Click(object sender, EventArgs e)
        {
            TUCAM_REG_RW rwReg;
            rwReg.nRegType = (int)TUREG_FORMATS.TUREG_SN;
            // Register type 1 with a 64-byte buffer. The serial text is copied into unmanaged ANSI
            // memory, padded with zeros to the buffer's size.
            rwReg.nBufSize = 64;
            // StringToHGlobalAnsi adds a terminating zero, so a two-character serial padded to 63
            // characters fills exactly 64 bytes.
            rwReg.pBuf = Marshal.StringToHGlobalAnsi(m_szSN.PadRight(rwReg.nBufSize - 1, '\0'));

            if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Reg_Write(m_opCam.hIdxTUCam, rwReg))
            {

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Reg_Read(m_opCam.hIdxTUCam, rwReg))
                {
                    SNLabel.Text = Marshal.PtrToStringAnsi(rwReg.pBuf);
                }
                MessageBox.Show("Write SN successed!");
            }
            else
            {
                MessageBox.Show("Write SN failed!");
            }
            // The buffer is freed only after PtrToStringAnsi has copied its text into a managed
            // string.
            Marshal.FreeHGlobal(rwReg.pBuf);

            InitInformation(m_opCamList[m_nCamIndex]);
        }

        /// <summary>
        /// m_szSN holds the text that Writebutton_Click sends.
        /// </summary>
        private void SNtextBox_TextChanged(object sender, EventArgs e)
        {
            m_szSN = SNtextBox.Text;
        }

        /// <summary>
        /// Any text assigned to SNLabel is replaced with m_szSN, so the label follows the serial
        /// box.
        /// </summary>
        private void SNLabel_TextChanged(object sender, EventArgs e)
        {
            SNLabel.Text = m_szSN;
        }

        /// <summary>
        /// The stop uses the camera at the old index, before m_nCamIndex changes; the restart and
        /// the three reload calls then use the new one. m_opCam is switched first, so the handlers
        /// that use that handle afterwards act on the newly chosen camera.
        /// </summary>
        private void CamCombox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_bWaitting)
            {
                StopWaitForFrame(m_opCamList[m_nCamIndex]);
                EnableControl(m_bWaitting);
            }

            m_nCamIndex = CamCombox.SelectedIndex;
            m_opCam = m_opCamList[m_nCamIndex];
            
            if (false == m_bWaitting)
            {
                WaitForFrameThread = new System.Threading.Thread(WaitForFrame);
                StartWaitForFrame(m_opCamList[m_nCamIndex]);
                EnableControl(m_bWaitting);
            }

            InitInformation(m_opCamList[m_nCamIndex]);
            InitCameraControl(m_opCamList[m_nCamIndex]);
            RefreshValue(m_opCamList[m_nCamIndex]);

            ShowpictureBox.Refresh();
        }

        /// <summary>
        /// The same one-shot skip as m_bGainRange, using m_bRedRange. The box shows half the bar
        /// value with one decimal, so 3 reads "1.5", and it changes only when the camera accepts
        /// the value.
        /// </summary>
        private void tbRed_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bRedRange)
            {
                m_bRedRange = true;
                return;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                // Channel 1 of the channel gain is used for red; green uses 2 and blue 3.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, tbRed.Value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_RED))
                {
                    tbvRed.Text = string.Format("{0:F1}", (tbRed.Value) / 2.0f);
                }
            }
        }

        /// <summary>
        /// Same as tbRed_ValueChanged for green, with its own skip flag m_bGreenRange.
        /// </summary>
        private void tbGreen_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bGreenRange)
            {
                m_bGreenRange = true;
                return;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, tbGreen.Value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_GREEN))
                {
                    tbvGreen.Text = string.Format("{0:F1}", (tbGreen.Value) / 2.0f);
                }
            }
        }

        /// <summary>
        /// Same as tbRed_ValueChanged for blue, with skip flag m_bBlueRange.
        /// </summary>
        private void tbBlue_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bBlueRange)
            {
                m_bBlueRange = true;
                return;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, tbBlue.Value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_BLUE))
                {
                    tbvBlue.Text = string.Format("{0:F1}", (tbBlue.Value) / 2.0f);
                }
            }
        }

        /// <summary>
        /// Saturation, hue and light pass 0 as the extra argument and show the raw bar value rather
        /// than half of it.
        /// </summary>
        private void tbSaturation_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bSaturationRange)
            {
                m_bSaturationRange = true;
                return;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_SATURATION, tbSaturation.Value, 0))
                {
                    tbvSaturation.Text = tbSaturation.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Same pattern as saturation, using m_bHueRange.
        /// </summary>
        private void tbHue_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bHueRange)
            {
                m_bHueRange = true;
                return;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_HUE, tbHue.Value, 0))
                {
                    tbvHue.Text = tbHue.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Same pattern as saturation, using m_bLightRange.
        /// </summary>
        private void tbLight_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bLightRange)
            {
                m_bLightRange = true;
                return;
            }

            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_LIGHT, tbLight.Value, 0))
                {
                    tbvLight.Text = tbLight.Value.ToString();
                }
            }
        }
    }
}
