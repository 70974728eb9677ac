/*
 * Connects a camera form's white-balance and output-trigger controls to the camera through
 * SolroLin calls on m_opCam.hIdxTUCam. For white balance, a checkbox switches the camera's auto
 * mode on or off, and a button starts the camera's own balancing and a timer. The timer then polls
 * until the camera reports CAPA_FALSE, loads the resulting red, green and blue gains and
 * re-enables the manual controls. For the output trigger, each port's settings are kept in
 * tgrOutput and copied into the working fields m_nKind, m_nEdge, m_nDelay and m_nWidth (plus their
 * second, millisecond and microsecond parts) when a port is picked. Every control handler changes
 * one working field and calls updateOutPutTgr, which rebuilds the totals, clamps them, stores them
 * back for the current port and sends them to the camera. When code sets controls itself, it first
 * detaches their change handlers so that it does not trigger itself again.
 */
using System;
using System.Windows.Forms;

using TUCAMAPI;

namespace SOLROLIN
{
	public partial class TUCam : System.Windows.Forms.Form
	{
		#region AWB ATTR
        /// <summary>
        /// Passed as the TUIDC_ATWBALANCE value to turn continuous auto white balance on; CAPA_FALSE
        /// turns it off.
        /// </summary>
        const int AWB_MODE_AUTO = 2;

        /// <summary>
        /// Checked sets the camera to continuous auto white balance and locks the manual gain
        /// controls. Unchecked turns auto off, reads the camera's current per-channel gains so the
        /// manual controls start from what auto mode left behind, and then unlocks the controls.
        /// </summary>
        private void chkAWB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAWB.Checked)
            {
                SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_ATWBALANCE, AWB_MODE_AUTO);

                // While the camera drives the gains, the labels, bars and text boxes are disabled
                // so the user cannot send conflicting manual values.
                labnRed.Enabled = false;
                labnGreen.Enabled = false;
                labnBlue.Enabled = false;
                tbRed.Enabled = false;
                tbGreen.Enabled = false;
                tbBlue.Enabled = false;
                tbvRed.Enabled = false;
                tbvGreen.Enabled = false;
                tbvBlue.Enabled = false;
            }
            else
            {
                SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_ATWBALANCE, (int)TUCAM_CAPA.CAPA_FALSE);

                // One variable serves all three reads. A failed read leaves that channel's text
                // and bar as they were, because both are written only on TUCAMRET_SUCCESS.
                double value = 0.0;
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_RED))
                {
                    // The text shows half the raw gain and the bar takes the raw whole number,
                    // e.g. raw 25.0 shows "12.5" with the bar at 25. TrackBar.Value throws if the
                    // value falls outside the bar's Minimum..Maximum.
                    tbvRed.Text = String.Format("{0:F1}", value / 2);
                    tbRed.Value = (int)value;
                }

                // Same half-value text and raw-value bar mapping as red, for the green channel.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_GREEN))
                {
                    tbvGreen.Text = String.Format("{0:F1}", value / 2);
                    tbGreen.Value = (int)value;
                }

                // Same mapping again for the blue channel.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_BLUE))
                {
                    tbvBlue.Text = String.Format("{0:F1}", value / 2);
                    tbBlue.Value = (int)value;
                }

                // The manual controls are re-enabled even if some gain reads failed.
                labnRed.Enabled = true;
                labnGreen.Enabled = true;
                labnBlue.Enabled = true;
                tbRed.Enabled = true;
                tbGreen.Enabled = true;
                tbBlue.Enabled = true;
                tbvRed.Enabled = true;
                tbvGreen.Enabled = true;
                tbvBlue.Enabled = true;
      }
        }

        /// <summary>
        /// Polled by the timer that btnWB_Click starts. It does nothing until TUIDC_ATWBALANCE
        /// reads back successfully as CAPA_FALSE. At that point it copies the three finished gains
        /// into the controls, as chkAWB_CheckedChanged does, and restores the controls that
        /// btnWB_Click locked. If the read fails or the mode is still anything else, the timer
        /// keeps running and tries again on the next tick.
        /// </summary>
        public void wb_timer(Object source, System.Timers.ElapsedEventArgs e)
        {
            int awbMode = 0;
            if ((TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Capa_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_ATWBALANCE, ref awbMode)) &&  (awbMode == (int)TUCAM_CAPA.CAPA_FALSE))
            {
                double value = 0.0;
                // Gains are loaded before the controls are enabled, so the user never sees live
                // controls with stale values.
                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_RED))
                {
                    tbvRed.Text = String.Format("{0:F1}", value / 2);
                    tbRed.Value = (int)value;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_GREEN))
                {
                    tbvGreen.Text = String.Format("{0:F1}", value / 2);
                    tbGreen.Value = (int)value;
                }

                if (TUCAMRET.TUCAMRET_SUCCESS == SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_CHNLGAIN, ref value, (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_BLUE))
                {
                    tbvBlue.Text = String.Format("{0:F1}", value / 2);
                    tbBlue.Value = (int)value;
                }

                labnRed.Enabled = true;
                labnGreen.Enabled = true;
                labnBlue.Enabled = true;
                tbRed.Enabled = true;
                tbGreen.Enabled = true;
                tbBlue.Enabled = true;
                tbvRed.Enabled = true;
                tbvGreen.Enabled = true;
                tbvBlue.Enabled = true;
                // The button comes back only here, so a new balance cannot be started while one is
                // still being polled.
                btnWB.Enabled = true;
                // Turning the timer off ends the polling. Without this line the gains would be
                // reloaded on every tick after balancing finished.
                timer.Enabled = false;
            }
        }

        /// <summary>
        /// Does nothing without an open camera handle. Otherwise it sets TUIDC_ATWBALANCE to
        /// CAPA_TRUE, locks the button and the manual gain controls, and starts the timer; wb_timer
        /// undoes the locking once the camera reports CAPA_FALSE.
        /// </summary>
        private void btnWB_Click(object sender, EventArgs e)
        {
            if (m_opCam.hIdxTUCam != IntPtr.Zero)
            {
                SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_ATWBALANCE, (int)TUCAM_CAPA.CAPA_TRUE);

                btnWB.Enabled = false;
                labnRed.Enabled = false;
                labnGreen.Enabled = false;
                labnBlue.Enabled = false;
                tbRed.Enabled = false;
                tbGreen.Enabled = false;
                tbBlue.Enabled = false;
                tbvRed.Enabled = false;
                tbvGreen.Enabled = false;
                tbvBlue.Enabled = false;
                // The timer is enabled last, after the mode is set and the controls are locked.
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// Empty handler; entering the group box has no effect.
        /// </summary>
        private void groupBox13_Enter(object sender, EventArgs e)
        {
        }
        #endregion <<< AWB ATTR >>>

		#region OutputTrigger
        /// <summary>
        /// Seeds default settings for the three ports, all with a rising edge, zero delay and a
        /// 5000 µs width: port 1 gets readout end, port 2 gets global exposure and port 3 gets
        /// exposure start. It then asks the camera for its trigger-out attributes, and that call's
        /// result is used here only as a pass or fail test that enables or disables the controls.
        /// Finally it fills the port list and selects its first entry.
        /// </summary>
        void InitOutputTrigger()
        {
            //init output trigger
            tgrOutput.nTgrOutPort = (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_1;
            tgrOutput.TgrPort1.nTgrOutMode = (int)TUCAM_TRGOUT_MODE.TUTRM_READOUTEND;
            tgrOutput.TgrPort1.nEdgeMode = (int)TUCAM_TRGOUT_EDGE.TUTRE_RISING;
            tgrOutput.TgrPort1.nDelayTm = 0;
            tgrOutput.TgrPort1.nWidth = 5000;//5ms

            tgrOutput.TgrPort2.nTgrOutMode = (int)TUCAM_TRGOUT_MODE.TUTRM_GLBEXPOSURE;
            tgrOutput.TgrPort2.nEdgeMode = (int)TUCAM_TRGOUT_EDGE.TUTRE_RISING;
            tgrOutput.TgrPort2.nDelayTm = 0;
            tgrOutput.TgrPort2.nWidth = 5000;//5ms

            tgrOutput.TgrPort3.nTgrOutMode = (int)TUCAM_TRGOUT_MODE.TUTRM_EXPSTART;
            tgrOutput.TgrPort3.nEdgeMode = (int)TUCAM_TRGOUT_EDGE.TUTRE_RISING;
            tgrOutput.TgrPort3.nDelayTm = 0;
            tgrOutput.TgrPort3.nWidth = 5000;//5ms


            // Controls are enabled first and disabled again only if the query below fails, so a
            // successful query leaves them all usable.
            EnableOutputTriggerControl(true);

            int nPortCount = 3;

            if (TUCAMRET.TUCAMRET_SUCCESS != SolroLin.TUCAM_Cap_GetTriggerOut(m_opCam.hIdxTUCam, ref tgrOutAttr))
            {
                EnableOutputTriggerControl(false);
            }

            comboBoxPort.Items.Clear();

            int i;

            // Item i gets the label of the port whose enum value equals i, and any other index
            // falls back to "1". comboBoxPort_SelectedIndexChanged reads the selected index back
            // as a port value in the same way.
            for (i = 0; i < nPortCount; i++)
            {
                switch (i)
                {
                      case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_2:
                          comboBoxPort.Items.Add("2");
                      break;
                      case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_3:
                          comboBoxPort.Items.Add("3");
                      break;
                      default:
                          comboBoxPort.Items.Add("1");
                          break;
                }    
            }
            // After Clear the index is -1, so setting it to 0 is a real change. That raises
            // SelectedIndexChanged if the handler is attached, which loads and sends port 1's
            // settings.
            comboBoxPort.SelectedIndex = 0;
        }

        /// <summary>
        /// Enables or disables every output-trigger input at once. It is used by InitOutputTrigger
        /// depending on whether the camera answered the trigger-out query.
        /// </summary>
        void EnableOutputTriggerControl(bool enable)
        {
            comboBoxPort.Enabled = enable;
            radioButtonExpStart.Enabled = enable;
            radioButtonReadOutEnd.Enabled = enable;
            radioButtonGlbExp.Enabled = enable;
            radioButtonLow.Enabled = enable;
            radioButtonHight.Enabled = enable;
            
            groupBoxEdge.Enabled = enable;
            numericUpDownDelayMs.Enabled = enable;
            numericUpDownDelaySec.Enabled = enable;
            numericUpDownDelayUs.Enabled = enable;
            numericUpDownWidthMs.Enabled = enable;
            numericUpDownWidthSec.Enabled = enable;
            numericUpDownWidthUs.Enabled = enable;
        }

        /// <summary>
        /// Enables only the inputs that mean something for the given mode. LOW and HIGH are fixed
        /// levels, so edge, delay and width are all disabled. GLBEXPOSURE keeps edge and delay but
        /// disables width, and every other mode enables all of them. updateOutPutTgr calls it after
        /// each send.
        /// </summary>
        void EnableOutputTriggerControl(int nKind)
        {
            switch (nKind)
            {
                case (int)TUCAM_TRGOUT_MODE.TUTRM_LOW:
                case (int)TUCAM_TRGOUT_MODE.TUTRM_HIGH:
            
                    radioButtonFalling.Enabled = false;
                    radioButtonRising.Enabled = false;
                    numericUpDownDelaySec.Enabled = false;
                    numericUpDownDelayMs.Enabled = false;
                    numericUpDownDelayUs.Enabled = false;
                    numericUpDownWidthSec.Enabled = false;
                    numericUpDownWidthMs.Enabled = false;
                    numericUpDownWidthUs.Enabled = false;
                    break;
                case (int)TUCAM_TRGOUT_MODE.TUTRM_GLBEXPOSURE:
                    radioButtonFalling.Enabled = true;
                    radioButtonRising.Enabled = true;
                    numericUpDownDelaySec.Enabled = true;
                    numericUpDownDelayMs.Enabled = true;
                    numericUpDownDelayUs.Enabled = true;
                    numericUpDownWidthSec.Enabled = false;
                    numericUpDownWidthMs.Enabled = false;
                    numericUpDownWidthUs.Enabled = false;
                    break;
                default:
                    radioButtonFalling.Enabled = true;
                    radioButtonRising.Enabled = true;
                    numericUpDownDelaySec.Enabled = true;
                    numericUpDownDelayMs.Enabled = true;
                    numericUpDownDelayUs.Enabled = true;
                    numericUpDownWidthSec.Enabled = true;
                    numericUpDownWidthMs.Enabled = true;
                    numericUpDownWidthUs.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Treats the selected index as the port number and copies that port's stored settings from
        /// tgrOutput into the working fields. It then redraws the radios and spin boxes from those
        /// fields and sends them for the new port.
        /// </summary>
        private void comboBoxPort_SelectedIndexChanged(object sender, EventArgs e)
        {
             int itemIndex = comboBoxPort.SelectedIndex;
             m_nTgrPort = itemIndex;

             switch (itemIndex)
             {
                 case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_1:
                     m_nKind = tgrOutput.TgrPort1.nTgrOutMode;
                     m_nEdge = tgrOutput.TgrPort1.nEdgeMode;
                     m_nWidth = tgrOutput.TgrPort1.nWidth;
                     m_nDelay = tgrOutput.TgrPort1.nDelayTm;
                     break;
                 case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_2:
                     m_nKind = tgrOutput.TgrPort2.nTgrOutMode;
                     m_nEdge = tgrOutput.TgrPort2.nEdgeMode;
                     m_nWidth = tgrOutput.TgrPort2.nWidth;
                     m_nDelay = tgrOutput.TgrPort2.nDelayTm;
                     break;
                 case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_3:
                     m_nKind = tgrOutput.TgrPort3.nTgrOutMode;
                     m_nEdge = tgrOutput.TgrPort3.nEdgeMode;
                     m_nWidth = tgrOutput.TgrPort3.nWidth;
                     m_nDelay = tgrOutput.TgrPort3.nDelayTm;
                     break;
             }
             // updateRadio runs before the spin boxes are updated because it only reads m_nKind
             // and m_nEdge, which are already loaded at this point.
             updateRadio();
             updateDelayTime(m_nDelay);
             updateWidth(m_nWidth);
             // The final send makes the camera match the settings just loaded for this port.
             updateOutPutTgr();
        }

        /// <summary>
        /// Sets the working mode without checking this button's Checked state, redraws the radio
        /// group from m_nKind and sends. The other mode handlers and both edge handlers follow the
        /// same three steps.
        /// </summary>
        private void radioButtonExpStart_CheckedChanged(object sender, EventArgs e)
        {
            m_nKind = (int)TUCAM_TRGOUT_MODE.TUTRM_EXPSTART;
            updateRadio();
            updateOutPutTgr();
        }

        private void radioButtonReadOutEnd_CheckedChanged(object sender, EventArgs e)
        {
            m_nKind = (int)TUCAM_TRGOUT_MODE.TUTRM_READOUTEND;
            updateRadio();
            updateOutPutTgr();

        }

        private void radioButtonGlbExp_CheckedChanged(object sender, EventArgs e)
        {
            m_nKind = (int)TUCAM_TRGOUT_MODE.TUTRM_GLBEXPOSURE;
            updateRadio();
            updateOutPutTgr();
        }

        private void radioButtonLow_CheckedChanged(object sender, EventArgs e)
        {
            m_nKind = (int)TUCAM_TRGOUT_MODE.TUTRM_LOW;
            updateRadio();
            updateOutPutTgr();
        }

        private void radioButtonHight_CheckedChanged(object sender, EventArgs e)
        {
            m_nKind = (int)TUCAM_TRGOUT_MODE.TUTRM_HIGH;
            updateRadio();
            updateOutPutTgr();
        }

        /// <summary>
        /// Makes the mode and edge radio buttons match m_nKind and m_nEdge. All their
        /// CheckedChanged handlers are detached first; otherwise each Checked assignment would call
        /// a handler that calls updateRadio and updateOutPutTgr again, sending the settings several
        /// times and possibly overwriting m_nKind. Removing with a new delegate works because
        /// delegates match by target and method.
        /// </summary>
        void updateRadio()
        {
            this.radioButtonHight.CheckedChanged -= new System.EventHandler(this.radioButtonHight_CheckedChanged);
            this.radioButtonLow.CheckedChanged -= new System.EventHandler(this.radioButtonLow_CheckedChanged);

            this.radioButtonExpStart.CheckedChanged -= new System.EventHandler(this.radioButtonExpStart_CheckedChanged);
            this.radioButtonGlbExp.CheckedChanged -= new System.EventHandler(this.radioButtonGlbExp_CheckedChanged);
            this.radioButtonReadOutEnd.CheckedChanged -= new System.EventHandler(this.radioButtonReadOutEnd_CheckedChanged);

            this.radioButtonRising.CheckedChanged -= new System.EventHandler(this.radioButtonRising_CheckedChanged);
            this.radioButtonFalling.CheckedChanged -= new System.EventHandler(this.radioButtonFalling_CheckedChanged);

            // Any edge value other than rising shows as falling, so exactly one edge button ends
            // up checked.
            this.radioButtonRising.Checked = this.m_nEdge == (int)TUCAM_TRGOUT_EDGE.TUTRE_RISING;
            this.radioButtonFalling.Checked = this.m_nEdge != (int)TUCAM_TRGOUT_EDGE.TUTRE_RISING;

            // If m_nKind matches none of the five modes, the mode radios are left as they were.
            switch (m_nKind)
            {
                case (int)TUCAM_TRGOUT_MODE.TUTRM_HIGH:
                    radioButtonHight.Checked = true;
                    radioButtonLow.Checked = false;
                    radioButtonExpStart.Checked = false;
                    radioButtonGlbExp.Checked = false;
                    radioButtonReadOutEnd.Checked = false;
                    break;
                case (int)TUCAM_TRGOUT_MODE.TUTRM_LOW:
                    radioButtonHight.Checked = false;
                    radioButtonLow.Checked = true;
                    radioButtonExpStart.Checked = false;
                    radioButtonGlbExp.Checked = false;
                    radioButtonReadOutEnd.Checked = false;
                    break;
                case (int)TUCAM_TRGOUT_MODE.TUTRM_GLBEXPOSURE:
                    radioButtonHight.Checked = false;
                    radioButtonLow.Checked = false;
                    radioButtonExpStart.Checked = false;
                    radioButtonGlbExp.Checked = true;
                    radioButtonReadOutEnd.Checked = false;
                    break;
                case (int)TUCAM_TRGOUT_MODE.TUTRM_READOUTEND:
                    radioButtonHight.Checked = false;
                    radioButtonLow.Checked = false;
                    radioButtonExpStart.Checked = false;
                    radioButtonGlbExp.Checked = false;
                    radioButtonReadOutEnd.Checked = true;
                    break;
                case (int)TUCAM_TRGOUT_MODE.TUTRM_EXPSTART:
                    radioButtonHight.Checked = false;
                    radioButtonLow.Checked = false;
                    radioButtonExpStart.Checked = true;
                    radioButtonGlbExp.Checked = false;
                    radioButtonReadOutEnd.Checked = false;
                    break;
            }
            // Handlers are reattached once each, which assumes each was attached exactly once
            // before this call.
            this.radioButtonHight.CheckedChanged += new System.EventHandler(this.radioButtonHight_CheckedChanged);
            this.radioButtonLow.CheckedChanged += new System.EventHandler(this.radioButtonLow_CheckedChanged);

            this.radioButtonExpStart.CheckedChanged += new System.EventHandler(this.radioButtonExpStart_CheckedChanged);
            this.radioButtonGlbExp.CheckedChanged += new System.EventHandler(this.radioButtonGlbExp_CheckedChanged);
            this.radioButtonReadOutEnd.CheckedChanged += new System.EventHandler(this.radioButtonReadOutEnd_CheckedChanged);

            this.radioButtonRising.CheckedChanged += new System.EventHandler(this.radioButtonRising_CheckedChanged);
            this.radioButtonFalling.CheckedChanged += new System.EventHandler(this.radioButtonFalling_CheckedChanged);
        }

        /// <summary>
        /// Splits a delay given in microseconds into seconds, milliseconds and microseconds. For
        /// example, 1,234,567 gives 1 s, 234 ms and 567 µs, and seconds wrap at 60 because of the
        /// first modulo. The fields are set before the spin boxes so that the ValueChanged handlers
        /// raised by the assignments read a consistent set of fields. NumericUpDown.Value throws if
        /// a part falls outside the control's Minimum to Maximum range.
        /// </summary>
        void updateDelayTime(int delayTime)
        {
            m_nDelaySec = (delayTime % (1000 * 1000 * 60)) / (1000 * 1000);
            m_nDelayMs = (delayTime % (1000 * 1000)) / 1000;
            m_nDelayUs = delayTime % 1000; 

            numericUpDownDelaySec.Value = m_nDelaySec;
            numericUpDownDelayMs.Value = m_nDelayMs;
            numericUpDownDelayUs.Value = m_nDelayUs;
        }

        /// <summary>
        /// Same split for the width; for example, the default 5000 µs gives 0 s, 5 ms and 0 µs.
        /// </summary>
        void updateWidth(int width)
        {
            m_nWidthSec = (width % (1000 * 1000 * 60)) / (1000 * 1000);
            m_nWidthMs = (width % (1000 * 1000)) / 1000;
            m_nWidthUs = width % 1000;

            numericUpDownWidthSec.Value = m_nWidthSec;
            numericUpDownWidthMs.Value = m_nWidthMs;
            numericUpDownWidthUs.Value = m_nWidthUs;
        }

        /// <summary>
        /// Rebuilds the delay and width in microseconds from their three parts, clamps them, stores
        /// them with the mode and edge under the current port in tgrOutput, sends them to the
        /// camera and adjusts which inputs are enabled. Storing under the port is what lets
        /// comboBoxPort_SelectedIndexChanged restore a port's settings later.
        /// </summary>
        void updateOutPutTgr()
        {
            m_nDelay = m_nDelaySec * 1000 * 1000 + m_nDelayMs * 1000 + m_nDelayUs;
            // The delay is capped at 10,000,000 µs (10 s); for example, 10 s plus 5 ms gives
            // 10,005,000, which becomes 10,000,000. updateDelayTime shows 10 s, 0 ms and 0 µs, and
            // its assignments can re-enter this method through ValueChanged, now with a total
            // within the cap.
            if (m_nDelay > 10000000)
            {
                m_nDelay = 10000000;
                updateDelayTime(m_nDelay);
                m_nDelaySec = 10;
                m_nDelayMs = 0;
                m_nDelayUs = 0;
            }

                m_nWidth = m_nWidthSec * 1000 * 1000 + m_nWidthMs * 1000 + m_nWidthUs;
                // Same 10 s cap for the width.
                if (m_nWidth > 10000000)
                {
                    m_nWidth = 10000000;
                    updateWidth(m_nWidth);
                    m_nWidthSec = 10;
                    m_nWidthMs = 0;
                    m_nWidthUs = 0;
                }

                // The width must be at least 1 µs, so all-zero parts give 0, which becomes 1 µs.
                if (m_nWidth < 1)
                {
                    m_nWidth = 1;
                    updateWidth(m_nWidth);
                    m_nWidthSec = 0;
                    m_nWidthMs = 0;
                    m_nWidthUs = 1;
                }

            // A fresh attribute is built for each send from the working fields.
            TUCAM_TRGOUT_ATTR new_atgrOutAttr = new TUCAM_TRGOUT_ATTR();

            new_atgrOutAttr.nTgrOutPort = m_nTgrPort;
            new_atgrOutAttr.nTgrOutMode = m_nKind;
            new_atgrOutAttr.nEdgeMode = m_nEdge;
            new_atgrOutAttr.nDelayTm = m_nDelay;
            new_atgrOutAttr.nWidth = m_nWidth;

            switch (m_nTgrPort)
            {
                case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_1:
                    // Only the port 1 branch also writes tgrOutput.nTgrOutPort.
                    tgrOutput.nTgrOutPort = (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_1;
                    tgrOutput.TgrPort1.nTgrOutMode = new_atgrOutAttr.nTgrOutMode;
                    tgrOutput.TgrPort1.nEdgeMode = new_atgrOutAttr.nEdgeMode;
                    tgrOutput.TgrPort1.nDelayTm = new_atgrOutAttr.nDelayTm;
                    tgrOutput.TgrPort1.nWidth = new_atgrOutAttr.nWidth;

                    break;
                case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_2:
                    tgrOutput.TgrPort2.nTgrOutMode = new_atgrOutAttr.nTgrOutMode;
                    tgrOutput.TgrPort2.nEdgeMode = new_atgrOutAttr.nEdgeMode;
                    tgrOutput.TgrPort2.nDelayTm = new_atgrOutAttr.nDelayTm;
                    tgrOutput.TgrPort2.nWidth = new_atgrOutAttr.nWidth;
                    break;
                case (int)TUCAM_TRGOUT_PORT.TUTRO_PORT_3:
                    tgrOutput.TgrPort3.nTgrOutMode = new_atgrOutAttr.nTgrOutMode;
                    tgrOutput.TgrPort3.nEdgeMode = new_atgrOutAttr.nEdgeMode;
                    tgrOutput.TgrPort3.nDelayTm = new_atgrOutAttr.nDelayTm;
                    tgrOutput.TgrPort3.nWidth = new_atgrOutAttr.nWidth;
                    break;
            }

            // The camera gets the new settings only after they are stored for the port.
            SolroLin.TUCAM_Cap_SetTriggerOut(m_opCam.hIdxTUCam, new_atgrOutAttr);
            // Enabling follows the mode just sent, for example disabling width after switching to
            // global exposure.
            EnableOutputTriggerControl(m_nKind);
        }

        private void radioButtonRising_CheckedChanged(object sender, EventArgs e)
        {
            m_nEdge = (int)TUCAM_TRGOUT_EDGE.TUTRE_RISING;
            updateRadio();
            updateOutPutTgr();
        }

        private void radioButtonFalling_CheckedChanged(object sender, EventArgs e)
        {
            m_nEdge = (int)TUCAM_TRGOUT_EDGE.TUTRE_FALLING;
            updateRadio();
            updateOutPutTgr();
        }

        /// <summary>
        /// Each ValueChanged handler copies its spin box into the matching field and resends.
        /// updateOutPutTgr recomputes the total from all three parts, so changing any one part
        /// changes the whole value.
        /// </summary>
        private void numericUpDownDelaySec_ValueChanged(object sender, EventArgs e)
        {
            m_nDelaySec = (int)numericUpDownDelaySec.Value;
            updateOutPutTgr();
        }

        private void numericUpDownDelayMs_ValueChanged(object sender, EventArgs e)
        {
            m_nDelayMs = (int)numericUpDownDelayMs.Value;
            updateOutPutTgr();
        }

        private void numericUpDownDelayUs_ValueChanged(object sender, EventArgs e)
        {
            m_nDelayUs = (int)numericUpDownDelayUs.Value;
            updateOutPutTgr();
        }

        private void numericUpDownWidthSec_ValueChanged(object sender, EventArgs e)
        {
            m_nWidthSec = (int)numericUpDownWidthSec.Value;
            updateOutPutTgr();
        }

        private void numericUpDownWidthMs_ValueChanged(object sender, EventArgs e)
        {
            m_nWidthMs = (int)numericUpDownWidthMs.Value;
            updateOutPutTgr();
        }

        private void numericUpDownWidthUs_ValueChanged(object sender, EventArgs e)
        {
            m_nWidthUs = (int)numericUpDownWidthUs.Value;
            updateOutPutTgr();
        }

        /// <summary>
        /// Handles a typed seconds value. Above 10 it becomes 10 s with 0 ms and 0 µs, for example
        /// 12 gives 10,000,000 µs in total. ValueChanged is detached while the three boxes are set
        /// so that only the single send below happens.
        /// </summary>
        private void numericUpDownDelaySec_KeyUp(object sender, KeyEventArgs e)
        {
            int delaySec = (int)numericUpDownDelaySec.Value;
            if (delaySec > 10)
            {
                delaySec = 10;

                delayUpdownControlEventBlock(true);
                numericUpDownDelaySec.Value = delaySec;
                numericUpDownDelayMs.Value = 0;
                numericUpDownDelayUs.Value = 0;
                delayUpdownControlEventBlock(false);
            }
            m_nDelaySec = delaySec;
            updateOutPutTgr();
        }

        /// <summary>
        /// Returns at once when the delay is already at 10 s, so a typed millisecond value is not
        /// capped here. Otherwise a value above 999 is capped to 999.
        /// </summary>
        private void numericUpDownDelayMs_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_nDelaySec == 10)
                return;

            int delayMs = (int)numericUpDownDelayMs.Value;
            if (delayMs > 999)
            {
                if (m_nDelaySec == 10) delayMs = 0;
                else delayMs = 999;
                delayUpdownControlEventBlock(true);
                numericUpDownDelayMs.Value = delayMs;
                delayUpdownControlEventBlock(false);
            }
            m_nDelayMs = delayMs;
            updateOutPutTgr();
        }

        /// <summary>
        /// A typed value above 999 µs becomes 0 when the delay is already at 10 s, keeping the
        /// total at 10,000,000, and 999 otherwise.
        /// </summary>
        private void numericUpDownDelayUs_KeyUp(object sender, KeyEventArgs e)
        {
            int delayUs = (int)numericUpDownDelayUs.Value;
            if (delayUs > 999)
            {
                if (m_nDelaySec == 10) delayUs = 0;
                else delayUs = 999;
                delayUpdownControlEventBlock(true);
                numericUpDownDelayUs.Value = delayUs;
                delayUpdownControlEventBlock(false);
            }

            m_nDelayUs = delayUs;
            updateOutPutTgr();
        }

        /// <summary>
        /// Width version of the seconds cap: above 10 it becomes 10 s, 0 ms and 0 µs, with the
        /// width handlers detached while the boxes are set.
        /// </summary>
        private void numericUpDownWidthSec_KeyUp(object sender, KeyEventArgs e)
        {
            int widthSec = (int)numericUpDownWidthSec.Value;
            if (widthSec > 10)
            {
                widthSec = 10;

                widthUpdownControlEventBlock(true);

                numericUpDownWidthSec.Value = widthSec;
                numericUpDownWidthMs.Value = 0;
                numericUpDownWidthUs.Value = 0;

                widthUpdownControlEventBlock(false);
            }
            m_nWidthSec = widthSec;
            updateOutPutTgr();
        }

        /// <summary>
        /// Caps typed milliseconds at 999 with no check on seconds; the 10 s total cap in
        /// updateOutPutTgr still applies.
        /// </summary>
        private void numericUpDownWidthMs_KeyUp(object sender, KeyEventArgs e)
        {
            int widthMs = (int)numericUpDownWidthMs.Value;
            if (widthMs > 999)
            {
                widthMs = 999;
                widthUpdownControlEventBlock(true);
                numericUpDownWidthMs.Value = widthMs;
                widthUpdownControlEventBlock(false);
            }
            m_nWidthMs = widthMs;
            updateOutPutTgr();
        }

        /// <summary>
        /// Caps typed microseconds at 999, the same way as milliseconds.
        /// </summary>
        private void numericUpDownWidthUs_KeyUp(object sender, KeyEventArgs e)
        {
            int widthUs = (int)numericUpDownWidthUs.Value;
            if (widthUs > 999)
            {
                widthUs = 999;
                widthUpdownControlEventBlock(true);
                numericUpDownWidthUs.Value = widthUs;
                widthUpdownControlEventBlock(false);
            }
            m_nWidthUs = widthUs;
            updateOutPutTgr();
        }
        
        /// <summary>
        /// True detaches the three delay ValueChanged handlers and false reattaches them. Calls
        /// must come in pairs, or the handlers end up missing or attached twice.
        /// </summary>
        void delayUpdownControlEventBlock(bool block)
        {
            if (block)
            {
                this.numericUpDownDelaySec.ValueChanged   -= new System.EventHandler(this.numericUpDownDelaySec_ValueChanged);
                this.numericUpDownDelayMs.ValueChanged    -= new System.EventHandler(this.numericUpDownDelayMs_ValueChanged);
                this.numericUpDownDelayUs.ValueChanged    -= new System.EventHandler(this.numericUpDownDelayUs_ValueChanged);
            }
            else
            {
                this.numericUpDownDelaySec.ValueChanged   += new System.EventHandler(this.numericUpDownDelaySec_ValueChanged);
                this.numericUpDownDelayMs.ValueChanged    += new System.EventHandler(this.numericUpDownDelayMs_ValueChanged);
                this.numericUpDownDelayUs.ValueChanged    += new System.EventHandler(this.numericUpDownDelayUs_ValueChanged);
            }
        }

        /// <summary>
        /// Width version of delayUpdownControlEventBlock, with the same pairing rule.
        /// </summary>
        void widthUpdownControlEventBlock(bool block)
        {
            if (block)
            {
                this.numericUpDownWidthSec.ValueChanged   -= new System.EventHandler(this.numericUpDownWidthSec_ValueChanged);
                this.numericUpDownWidthMs.ValueChanged    -= new System.EventHandler(this.numericUpDownWidthMs_ValueChanged);
                this.numericUpDownWidthUs.ValueChanged    -= new System.EventHandler(this.numericUpDownWidthUs_ValueChanged);
            }
            else
            {
                this.numericUpDownWidthSec.ValueChanged   += new System.EventHandler(this.numericUpDownWidthSec_ValueChanged);
                this.numericUpDownWidthMs.ValueChanged    += new System.EventHandler(this.numericUpDownWidthMs_ValueChanged);
                this.numericUpDownWidthUs.ValueChanged    += new System.EventHandler(this.numericUpDownWidthUs_ValueChanged);
            }
        }

        #endregion <<< OutputTrigger >>>
		#region "releaser"
        /// <summary>
        /// When called with disposing true, disposes the components container if one exists; in
        /// every case the form's own disposal then runs through base.Dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion	<<< releaser >>>
    }
}
