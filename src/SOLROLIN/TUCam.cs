/*
 * Opens every camera the TUCAM API reports, binds each one's drawing to the same picture box, then
 * makes the first camera active and fills the settings panel from its information, capabilities
 * and property ranges. TUCam_Load runs the API init with the working directory as config path,
 * opens each camera index into m_opCamList and draws-init it, then copies entry 0 into m_opCam and
 * calls the setup helpers in a fixed order. The struct fields valueinfo, attrCapa, attrProp,
 * valText and regRW are shared scratch space that each query refills before calling the API.
 * TUCam_FormClosed closes every listed camera, uninitializes the API, releases the stored handles
 * and ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;

using TUCAMAPI;

namespace SOLROLIN
{
    public partial class TUCam : Form
    {
        /// <summary>
        /// Base identifier; the three REFRESH_ values below count up from it as 1281, 1282 and
        /// 1283, so another identifier would take the next free value.
        /// </summary>
        public const int USER = 1280;
        public const int REFRESH_FRAMELABEL = 1281;
        public const int REFRESH_TEMPERATURELABEL = 1282;
        public const int REFRESH_CAPTURELABEL = 1283;

        /// <summary>
        /// Filled by TUCAM_Api_Init; its uiCamCount then sets how many cameras are opened and how
        /// many entries the camera combo gets.
        /// </summary>
        TUCAM_INIT m_itApi;
        /// <summary>
        /// Handle of the active camera. The load loop reuses it for every camera it opens and then
        /// resets it to m_opCamList[0].
        /// </summary>
        TUCAM_OPEN m_opCam;
        /// <summary>
        /// Indexed by camera number: entry i holds the camera opened with uiIdxOpen = i.
        /// </summary>
        List<TUCAM_OPEN> m_opCamList;
        /// <summary>
        /// Index into m_opCamList of the active camera. It is 0 during load and selects the camera
        /// combo entry in InitInformation.
        /// </summary>
        int m_nCamIndex;
        /// <summary>
        /// The scratch structs here are reused by every query. Fields a query does not set, such as
        /// attrProp.nIdxChn, keep the value from the previous query, so any query that depends on
        /// one must set it first.
        /// </summary>
        TUCAM_VALUE_INFO valueinfo;
        TUCAM_CAPA_ATTR attrCapa;
        TUCAM_PROP_ATTR attrProp;
        TUCAM_VALUE_TEXT valText;
        TUCAM_FRAME m_drawframe;
        TUCAM_DRAW m_drawing;
        TUCAM_DRAW_INIT m_itDraw;
        TUCAM_FILE_SAVE fileSaveDraw;
        TUCAM_REG_RW regRW;
        TUCAM_TRIGGER_ATTR attrTgr;
        TUCAM_TRGOUT_ATTR tgrOutAttr;
        TUCAM_TRGOUTPUT tgrOutput;

        BITMAPINFOHEADER m_bmpInfo;
        Thread WaitForFrameThread;
        IntPtr m_hDC;
        IntPtr m_hDib;
        IntPtr hDraw;
        IntPtr hMainWin;
        IntPtr m_hThdWaitForFrame;
        string m_strFilePath;
        string m_szPicName;
        string m_szSN;
        bool m_bTrigger;
        /// <summary>
        /// Range flags start true and are cleared in InitCameraControl only when the matching
        /// attribute is read. True therefore means the camera reported no range for that control.
        /// </summary>
        bool m_bRLvlRange = true;
        bool m_bSaving;
        bool m_bWaitting;
        bool m_bRedRange = true;
        bool m_bGreenRange = true;
        bool m_bBlueRange = true;
        bool m_bSaturationRange = true;
        bool m_bHueRange = true;
        bool m_bLightRange = true;
        bool m_bGainRange = true;
        uint m_dwSTm;
        uint m_dwITm;
        uint m_dwFrmCnt;
        uint m_uiExpStep;
        uint m_uiWidth = 100;
        uint m_uiHeight = 100;
        uint m_uMin, m_uSec, m_uMs, m_uUs;
        uint m_uiTriFrame;
        uint m_uiTriDelay;
        uint m_uiHOffset;
        uint m_uiVOffset;

        int m_nTgrPort;
        int m_nKind;
        int m_nEdge;
        int m_nDelay;
        int m_nWidth;
        int m_nDelaySec;
        int m_nDelayMs;
        int m_nDelayUs;
        int m_nWidthSec;
        int m_nWidthMs;
        int m_nWidthUs;
        int m_nPID;
        int m_nFmtSave;
        int m_nFmtCnt;
        int m_nGain;
        int m_nMaxGain;
        int m_nTriMode;
        int m_nTriExp;
        /// <summary>
        /// Set in InitCameraControl to half the temperature maximum minus 10, and used as the
        /// cooling slider's starting position.
        /// </summary>
        int m_nMidTemp;
        int m_nCntSave;
        int m_nTriEdge;
        int m_nPicNum;
        int m_nCurWidth;
        int m_nCurHeight;
        int m_nCliWidth;
        int m_nCliHeight;
        int m_nDrawOffX;
        int m_nDrawOffY;
        int m_nDrawWidth;
        int m_nDrawHeight;
        /// <summary>
        /// Holds only the largest image mode value the camera reports, not the list of modes.
        /// </summary>
        int m_nImgMode;

        float m_fScale;
        float m_fFps;

        double dblVal;

        /// <summary>
        /// A System.Timers timer, so wb_timer runs on a thread-pool thread and not on the UI
        /// thread, unlike timer1 below.
        /// </summary>
        System.Timers.Timer timer;
        IContainer components;
        Panel CameraSettingMode;
        Label label1;
        Label label12;
        Label SDKSLabel;
        Label label10;
        Label USBLabel;
        Label CameraLabel;
        Label FSNLabel;
        Label label5;
        Label label4;
        Label label3;
        Label camera1;
        GroupBox groupBox1;
        Label label18;
        Label label19;
        Label label17;
        Label label16;
        Label label15;
        Label FrameSpeedLabel;
        Button LiveButton;
        ComboBox ResCombox;
        Label label13;
        Label label22;
        Label CaptureMSGLabel;
        Button CaptureButton;
        Label label20;
        Button OKButton;
        NumericUpDown UsUpDown;
        NumericUpDown MsUpDown;
        NumericUpDown SecUpDown;
        NumericUpDown MinUpDown;
        Button BrowseButton;
        CheckBox UsertimeCheck;
        Label label24;
        Label label23;
        TextBox PicnumtextBox;
        TextBox PicnametextBox;
        TextBox PathtextBox;
        RadioButton LGradio;
        RadioButton HGradio;
        RadioButton HDRradio;
        RadioButton CMSradio;
        CheckBox HFlipcheck;
        CheckBox VFlipcheck;
        CheckBox AutoLevelcheck;
        CheckBox ROIcheck;
        Label label25;
        CheckBox TIFCheck;
        CheckBox JPGCheck;
        CheckBox PNGCheck;
        CheckBox RAWCheck;
        TrackBar LevelLtrackBar;
        Label Coolinglabel;
        Label label28;
        Label LevelRlabel;
        Label LevelLlabel;
        TextBox LevelLtextBox;
        TextBox LevelRtextBox;
        TextBox CoolingtextBox;
        TrackBar LevelRtrackBar;
        TrackBar CoolingtrackBar;
        Button DefaultButton;
        ComboBox Curtempcombox;
        Label label30;
        GroupBox groupBox4;
        GroupBox groupBox3;
        GroupBox groupBox2;
        Button Applybutton;
        TextBox DelaystextBox;
        GroupBox groupBox5;
        TrackBar DelaystrackBar;
        Label label31;
        TextBox VoffsettextBox;
        TextBox WidthtextBox;
        TextBox HeighttextBox;
        TextBox HoffsettextBox;
        Label Hoffsetlabel;
        Label Voffsetlabel;
        Label Widthlabel;
        Label Heightlabel;
        Button SetROIButton;
        Label label2;
        CheckBox SWTcheck;
        RadioButton Fallingradio;
        RadioButton Risingradio;
        RadioButton Timedradio;
        RadioButton Widthradio;
        RadioButton Gloabalradio;
        RadioButton SHNradio;
        RadioButton Standardradio;
        RadioButton Offradio;
        Button Snapbutton;
        PictureBox ShowpictureBox;
        Label Currtemplabel;
        Button Codecbutton;
        Button Recordbutton;
        GroupBox groupBox6;
        Label label7;
        TextBox SNtextBox;
        Label label6;
        Button Writebutton;
        GroupBox groupBox7;
        GroupBox groupBox8;
        GroupBox groupBox9;
        GroupBox groupBox10;
        GroupBox groupBox11;
        /// <summary>
        /// A WinForms timer, whose Tick runs on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer timer1;
        CheckBox BMPCheck;
        ComboBox CamCombox;
        Label SNLabel;
        Label label8;
        CheckBox chkAWB;
        Button btnWB;
        Label labnRed;
        TrackBar tbRed;
        TextBox tbvGreen;
        TrackBar tbGreen;
        Label labnGreen;
        TextBox tbvRed;
        TextBox tbvBlue;
        TrackBar tbBlue;
        Label labnBlue;
        TextBox tbvHue;
        TrackBar tbHue;
        Label labnHue;
        TextBox tbvSaturation;
        TrackBar tbSaturation;
        Label labnSaturation;
        TextBox tbvLight;
        TrackBar tbLight;
        Label labnLight;
        Label GainLabel;
        TextBox GaintextBox;
        TrackBar GaintrackBar;
        GroupBox groupBoxEdge;
        RadioButton radioButtonFalling;
        RadioButton radioButtonRising;
        GroupBox BoxGroupKind;
        RadioButton radioButtonLow;
        RadioButton radioButtonGlbExp;
        RadioButton radioButtonReadOutEnd;
        RadioButton radioButtonExpStart;
        Label label9;
        Label label11;
        ComboBox comboBoxPort;
        RadioButton radioButtonHight;
        Label label29;
        NumericUpDown numericUpDownWidthUs;
        NumericUpDown numericUpDownWidthMs;
        NumericUpDown numericUpDownWidthSec;
        Label label32;
        Label label33;
        Label label34;
        Label label27;
        NumericUpDown numericUpDownDelayUs;
        NumericUpDown numericUpDownDelayMs;
        NumericUpDown numericUpDownDelaySec;
        Label label14;
        Label label21;
        Label label26;
        GroupBox groupBox12;
        GroupBox groupBox13;
        GroupBox groupBox14;

        /// <summary>
        /// Builds the designer controls and then prepares the once-per-second timer, left disabled
        /// until something sets Enabled.
        /// </summary>
        public TUCam()
        {
            InitializeComponent();
            timer = new System.Timers.Timer(1000);
            timer.Elapsed += new ElapsedEventHandler(wb_timer);
            // AutoReset keeps wb_timer firing every 1000 ms until the timer is disabled.
            timer.AutoReset = true;
            timer.Enabled = false;
        }

        /// <summary>
        /// Keeps the settings panel 380 px wide and gives the picture box the rest of the width
        /// minus 400. For example, a 1920x1080 form gives a 380x1030 panel and a 1520x1030 picture
        /// box; Refresh repaints the image at its new size.
        /// </summary>
        public void TUCam_SizeChanged(object sender, EventArgs e)
        {
            CameraSettingMode.Size = new Size(380, Size.Height - 50);
            ShowpictureBox.Size = new Size(Size.Width - 400, Size.Height - 50);
            ShowpictureBox.Refresh();
        }

        //Sdk Initialization
        public void TUCam_Load(object sender, EventArgs e)
        {
            //Change the main window to the maximized state
            WindowState = FormWindowState.Maximized;
            //Set SDK initialization parameters
            IntPtr pIniPath = Marshal.StringToHGlobalAnsi(System.Environment.CurrentDirectory);
            // Cleared here so a reload starts with an empty list.
            m_opCamList = new List<TUCAM_OPEN>();
            // Zeroed before init so that a count still at 0 afterwards means no camera was found.
            m_itApi.uiCamCount = 0;
            m_itApi.pstrConfigPath = pIniPath;
            // For example, a working directory of C:\App gives C:\App\img as the default save
            // path.
            m_strFilePath = Marshal.PtrToStringAnsi(pIniPath) + "\\img";
            PathtextBox.Text = m_strFilePath;
            //SDK Initialization
            SolroLin.TUCAM_Api_Init(ref m_itApi, 1000);
            //if fail for more than 1000 ms, return error
            if (0 == m_itApi.uiCamCount)
            {
                // Load stops here with no camera opened, so every later setup step is skipped.
                System.Windows.Forms.MessageBox.Show("Init Camera Error!");
                return;
            }
            //Set SDK initialization parameters
            for (int i = 0; i < m_itApi.uiCamCount; i++)
            {
                // m_opCam is a value that is overwritten on each pass. Add stores it as it stands
                // after the open, so each list entry keeps the handle of its own index.
                m_opCam.uiIdxOpen = (uint)i;
                SolroLin.TUCAM_Dev_Open(ref m_opCam);
                m_opCamList.Add(m_opCam);
                //get the number of channels
                valueinfo.nValue = 1;
                valueinfo.nID = (int)TUCAM_IDINFO.TUIDI_CAMERA_CHANNELS;
                SolroLin.TUCAM_Dev_GetInfo(m_opCam.hIdxTUCam, ref valueinfo);
                //Multi-sensor channel number setting
                if (1 < m_itApi.uiCamCount)
                {
                    // m_nCamIndex is still 0 during the loop, so the first camera receives the
                    // camera count. For example, with 2 cameras it is sent the value 2 on each of
                    // the two passes.
                    SolroLin.TUCAM_Capa_SetValue(m_opCamList[m_nCamIndex].hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_CAM_MULTIPLE, (int)m_itApi.uiCamCount);
                }
                //Draw initialization
                m_itDraw.hWnd = ShowpictureBox.Handle;
                // Every camera's drawing targets the same picture box handle, with a fixed
                // 2048x2048 size and the channel count just queried.
                m_itDraw.ucChannels = (sbyte)valueinfo.nValue;
                m_itDraw.nWidth = 2048;
                m_itDraw.nHeight = 2048;
                m_itDraw.nMode = 0;
                SolroLin.TUCAM_Draw_Init(m_opCam.hIdxTUCam, m_itDraw);
            }
            // The first camera becomes the active one below, so its handle is the one checked.
            if (IntPtr.Zero == m_opCamList[0].hIdxTUCam)
            {
                // Cameras opened in the loop stay open until TUCam_FormClosed closes them.
                System.Windows.Forms.MessageBox.Show("Open Camera Faild!");
                return;
            }
            //Select device for each open
            m_nCamIndex = 0;
            // From here on all setup uses this copy of the first camera's entry.
            m_opCam = m_opCamList[m_nCamIndex];
            // Gain and exposure are read before the auto modes are turned off and then written
            // back, so manual control starts from the values the camera had when it opened.
            double dbExpTm = 0;
            double dbGain = 0;
            //Read the current gain and exposure time
            SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, ref dbGain, 0);
            SolroLin.TUCAM_Prop_GetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_EXPOSURETM, ref dbExpTm, 0);
            //Disable auto exposure
            SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_ATEXPOSURE, (int)TUCAM_CAPA.CAPA_FALSE);
            //Disable auto white balance
            SolroLin.TUCAM_Capa_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDCAPA.TUIDC_ATWBALANCE, (int)TUCAM_CAPA.CAPA_FALSE);
            //Write the exposure time and gain back
            SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_EXPOSURETM, dbExpTm, 0);
            SolroLin.TUCAM_Prop_SetValue(m_opCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, dbGain, 0);

            //InitDrawingResource
            InitDrawingResource();
            //Disable the control to wait for the camera to open and get the camera information
            EnableControl(false);
            //Get information
            InitInformation(m_opCam);
            //Initialize control boot
            InitCameraControl(m_opCam);
            //Get camera parameters and update	
            RefreshValue(m_opCam);
        }
        //Free memory
        private void TUCam_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each camera is closed and its drawing uninitialized before the API itself is
            // uninitialized below.
            for (int i = 0; i < m_opCamList.Count; i++)
            {
                SolroLin.TUCAM_Dev_Close(m_opCamList[i].hIdxTUCam);
                SolroLin.TUCAM_Draw_Uninit(m_opCamList[i].hIdxTUCam);
            }
            SolroLin.TUCAM_Api_Uninit();
            // Releases the device context and closes the thread and window handles held in the
            // fields, whatever code set them.
            SolroLin.ReleaseDC(hDraw, m_hDC);
            SolroLin.CloseHandle(m_hThdWaitForFrame);
            SolroLin.CloseHandle(hMainWin);
            // Ends the whole process, which also stops any background thread or timer still
            // running.
            Environment.Exit(0);
        }

        //Get device status
        private void InitInformation(TUCAM_OPEN openCam)
        {
            if (IntPtr.Zero != m_opCam.hIdxTUCam)
            {
                valueinfo.nID = (int)TUCAM_IDINFO.TUIDI_CAMERA_MODEL;
                // The model text is read as an ANSI string from the pointer the API returns in
                // pText.
                if (SolroLin.TUCAM_Dev_GetInfo(openCam.hIdxTUCam, ref valueinfo) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    CameraLabel.Text = Marshal.PtrToStringAnsi(valueinfo.pText);
                }
                // Unhooked so that setting the serial from code does not run SNLabel_TextChanged;
                // it is hooked again once the text is set.
                SNLabel.TextChanged -= SNLabel_TextChanged;
                // The register buffer is filled from a fixed string so that unmanaged memory of
                // nBufSize bytes exists for the serial to be read into.
                regRW.nBufSize = 64;
                // 63 'A' characters plus the terminating null added by StringToHGlobalAnsi make
                // exactly 64 bytes, matching nBufSize.
                string p = new string('A', regRW.nBufSize - 1);
                regRW.pBuf = Marshal.StringToHGlobalAnsi(p);
                regRW.nRegType = (int)TUREG_FORMATS.TUREG_SN;
                if (SolroLin.TUCAM_Reg_Read(openCam.hIdxTUCam, regRW) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    string reg_sn = Marshal.PtrToStringAnsi(regRW.pBuf);
                    SNLabel.Text = reg_sn;
                }
                else
                {
                    // A failed read shows an empty serial instead of leaving the previous camera's
                    // serial in place.
                    SNLabel.Text = "";
                }
                SNLabel.TextChanged += SNLabel_TextChanged;
                // The buffer is freed after each use; the camera-list loop allocates a fresh one
                // of the same size.
                Marshal.FreeHGlobal(regRW.pBuf);
                // GetInfoEx in the loop uses this id, so each list entry starts with that camera's
                // model.
                valueinfo.nID = (int)TUCAM_IDINFO.TUIDI_CAMERA_MODEL;
                // One entry per camera index, formatted as the model, two spaces, then the serial.
                // If a camera's serial read fails, the entry is the model alone.
                string[] strInfo = new string[m_itApi.uiCamCount];
                regRW.nBufSize = 64;
                // One 64-byte buffer is shared by the whole loop, and each read overwrites it
                // before its text is copied out.
                regRW.pBuf = Marshal.StringToHGlobalAnsi(p);
                regRW.nRegType = (int)TUREG_FORMATS.TUREG_SN;
                for (int i = 0; i < m_itApi.uiCamCount; i++)
                {
                    SolroLin.TUCAM_Dev_GetInfoEx((uint)i, ref valueinfo);
                    if (SolroLin.TUCAM_Reg_Read(m_opCamList[i].hIdxTUCam, regRW) == TUCAMRET.TUCAMRET_SUCCESS)
                    {
                        strInfo[i] = (Marshal.PtrToStringAnsi(valueinfo.pText)) + "  " + Marshal.PtrToStringAnsi(regRW.pBuf);
                    }
                    else
                    {
                        strInfo[i] = Marshal.PtrToStringAnsi(valueinfo.pText);
                    }
                }
                Marshal.FreeHGlobal(regRW.pBuf);
                // Unhooked so that assigning DataSource and SelectedIndex does not trigger a
                // camera switch; the combo is then set to m_nCamIndex.
                CamCombox.SelectedValueChanged -= CamCombox_SelectedValueChanged;
                CamCombox.DataSource = strInfo;
                CamCombox.SelectedIndex = m_nCamIndex;
                CamCombox.SelectedValueChanged += CamCombox_SelectedValueChanged;

                valueinfo.nID = (int)TUCAM_IDINFO.TUIDI_VERSION_FRMW;
                if (SolroLin.TUCAM_Dev_GetInfo(openCam.hIdxTUCam, ref valueinfo) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    // A value of 0 means the firmware comes as text, split into two halves of
                    // nTextSize/2 characters on two lines. For example, nTextSize 16 gives two
                    // 8-character lines. Any other value is shown in lowercase hex, so 418 appears
                    // as "1a2".
                    if (valueinfo.nValue == 0)
                    {
                        int nLen = valueinfo.nTextSize / 2;
                        string sn1, sn2;
                        String sn = Marshal.PtrToStringAnsi(valueinfo.pText);
                        sn1 = sn.Substring(0, nLen);
                        sn2 = sn.Substring(nLen, nLen);
                        FSNLabel.Text = sn1 + "\r\n" + sn2;
                    }
                    else
                    {
                        FSNLabel.Text = Convert.ToString(valueinfo.nValue, 16);
                    }
                }

                valueinfo.nID = (int)TUCAM_IDINFO.TUIDI_VERSION_API;
                if (SolroLin.TUCAM_Dev_GetInfo(openCam.hIdxTUCam, ref valueinfo) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    SDKSLabel.Text = Marshal.PtrToStringAnsi(valueinfo.pText);
                }

                valueinfo.nID = (int)TUCAM_IDINFO.TUIDI_PRODUCT;
                if (SolroLin.TUCAM_Dev_GetInfo(openCam.hIdxTUCam, ref valueinfo) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    // Stored for InitCameraControl, which compares it at its end.
                    m_nPID = valueinfo.nValue;
                }

                valueinfo.nID = (int)TUCAM_IDINFO.TUIDI_BUS;
                if (SolroLin.TUCAM_Dev_GetInfo(openCam.hIdxTUCam, ref valueinfo) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    // A bus value of 528 shows "2.0"; any other value shows "3.0".
                    if (528 == valueinfo.nValue)
                    {
                        USBLabel.Text = "2.0";
                    }
                    else
                    {
                        USBLabel.Text = "3.0";
                    }

                }

            }

        }

        //Initialize Control
        private void InitCameraControl(TUCAM_OPEN openCam)
        {
            if (IntPtr.Zero != openCam.hIdxTUCam)
            {
                // A 64-byte text buffer (63 '0' characters plus the null) shared by the resolution
                // and fan-gear text queries. It is freed once the fan gear list is built.
                valText.nTextSize = 64;
                String s = new String('0', valText.nTextSize - 1);
                valText.pText = Marshal.StringToHGlobalAnsi(s);

                //Resolution options
                attrCapa.idCapa = (int)TUCAM_IDCAPA.TUIDC_RESOLUTION;
                if (SolroLin.TUCAM_Capa_GetAttr(openCam.hIdxTUCam, ref attrCapa) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    // The entry count is max - min + 1; for example, min 0 and max 2 give 3
                    // entries. Texts are requested for values 0 to n-1, so a combo index equals
                    // the value that was queried.
                    int n = attrCapa.nValMax - attrCapa.nValMin + 1;
                    String[] str = new String[n];
                    valText.nID = (int)TUCAM_IDCAPA.TUIDC_RESOLUTION;
                    for (int i = 0; i < n; i++)
                    {
                        valText.dbValue = i;
                        // Each call overwrites the shared buffer, so the text is copied into a
                        // managed string straight away.
                        SolroLin.TUCAM_Capa_GetValueText(openCam.hIdxTUCam, ref valText);
                        str[i] = Marshal.PtrToStringAnsi(valText.pText);
                    }
                    // Unhooked so that filling the list does not fire a resolution change on the
                    // camera.
                    this.ResCombox.SelectedIndexChanged -= ResCombox_SelectedIndexChanged;
                    this.ResCombox.DataSource = str;
                    this.ResCombox.SelectedIndexChanged += ResCombox_SelectedIndexChanged;
                }

                //Gain range
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN;
                if (SolroLin.TUCAM_Prop_GetAttr(openCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {

                    double dbGain = 0;
                    SolroLin.TUCAM_Prop_GetValue(openCam.hIdxTUCam, (int)TUCAM_IDPROP.TUIDP_GLOBALGAIN, ref dbGain, 0);
                    SolroLin.OutputDebugString("GainRange=" + dbGain.ToString());
                    // The maximum is truncated to an integer; it also decides below which gain
                    // controls are shown.
                    m_nMaxGain = (int)attrProp.dbValMax;
                    m_bGainRange = false;

                    // A maximum gain above 5 is treated as a continuous gain and shown on the
                    // slider, with the mode radios hidden. Otherwise the slider is hidden and the
                    // mode radios are shown.
                    if (m_nMaxGain > 5)
                    {
                        this.GaintrackBar.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                        this.GaintrackBar.Value = (int)attrProp.dbValMin;

                        GainLabel.Show();
                        GaintrackBar.Show();
                        GaintextBox.Show();
                        HDRradio.Hide();//hiddlen HDR modlel 
                        HGradio.Hide();//hiddlen HG modlel 
                        LGradio.Hide();//hiddlen LG modlel 
                        CMSradio.Hide();//hiddlen CMS modlel 
                    }
                    else
                    {
                        GainLabel.Hide();//hiddlen GlobalGain
                        GaintrackBar.Hide();//hiddlen GlobalGain
                        GaintextBox.Hide();//hiddlen GlobalGain
                        HDRradio.Show();
                        HGradio.Show();
                        LGradio.Show();
                    }

                }

                //Exposure time setting range
                //uiExpStep =0 Indicates that the compatibility mode is started. It is recommended that no step be added in the update interface
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_EXPOSURETM;
                if (SolroLin.TUCAM_Prop_GetAttr(openCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    // The step is scaled by 1000 and rounded to the nearest whole number: 0.0015
                    // becomes 1.5 + 0.5, which truncates to 2, and a step of 0 stays 0.
                    m_uiExpStep = (uint)(attrProp.dbValStep * 1000 + 0.5);
                    // maxS is the truncated maximum divided by 1000. For example, 500 gives 0 and
                    // disables both the seconds and minutes boxes, 10000 gives 10 and disables
                    // only minutes, and 3600000 gives 3600 and leaves both enabled.
                    uint dMax = (uint)attrProp.dbValMax;
                    uint maxS = dMax / 1000;
                    if (maxS == 0)
                    {
                        SecUpDown.Enabled = false;
                        MinUpDown.Enabled = false;
                    }
                    else if (maxS <= 60)
                    {
                        MinUpDown.Enabled = false;
                    }
                }

                //Cooling temperature UI default value
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_TEMPERATURE;
                if (SolroLin.TUCAM_Prop_GetAttr(openCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    CoolingtrackBar.Enabled = true;
                    // For example, a maximum of 100 gives 40, and so does 101, because 50.5
                    // truncates to 50. The range is set before Value, so the value is checked
                    // against the new range, and TrackBar rejects a value outside it.
                    m_nMidTemp = (int)(attrProp.dbValMax / 2) - 10;
                    this.CoolingtrackBar.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.CoolingtrackBar.Value = m_nMidTemp;
                }
                else
                {
                    // With no temperature attribute, the slider is disabled and keeps whatever
                    // range it had.
                    CoolingtrackBar.Enabled = false;
                }

                //Fan gear options
                attrCapa.idCapa = (int)TUCAM_IDCAPA.TUIDC_FAN_GEAR;
                if (SolroLin.TUCAM_Capa_GetAttr(openCam.hIdxTUCam, ref attrCapa) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    int n = attrCapa.nValMax - attrCapa.nValMin + 1;
                    String[] str = new String[n];
                    valText.nID = (int)TUCAM_IDCAPA.TUIDC_FAN_GEAR;
                    for (int i = 0; i < n; i++)
                    {
                        valText.dbValue = i;
                        SolroLin.TUCAM_Capa_GetValueText(openCam.hIdxTUCam, ref valText);
                        str[i] = Marshal.PtrToStringAnsi(valText.pText);
                    }
                    // Unhooked so that loading the fan gear texts does not send a fan change to
                    // the camera.
                    Curtempcombox.SelectedIndexChanged -= Curtempcombox_SelectedIndexChanged;
                    Curtempcombox.DataSource = str;
                    Curtempcombox.SelectedIndexChanged += Curtempcombox_SelectedIndexChanged;
                }
                Marshal.FreeHGlobal(valText.pText);

                //Image mode options
                attrCapa.idCapa = (int)TUCAM_IDCAPA.TUIDC_VIDEOIMGMODE;
                if (SolroLin.TUCAM_Capa_GetAttr(openCam.hIdxTUCam, ref attrCapa) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    m_nImgMode = attrCapa.nValMax;
                }

                //The left threshold control is set to Default
                attrProp.nIdxChn = 0;
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_LFTLEVELS;
                if (SolroLin.TUCAM_Prop_GetAttr(openCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    this.LevelLtrackBar.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.LevelLtrackBar.Value = (int)attrProp.dbValMin;
                }

                //The right threshold is set to the maximum value by Default
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_RGTLEVELS;
                if (SolroLin.TUCAM_Prop_GetAttr(openCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    m_bRLvlRange = false;
                    this.LevelRtrackBar.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.LevelRtrackBar.Value = (int)attrProp.dbValMax;
                }

                //hide or show the white balance button
                attrCapa.idCapa = (int)TUCAM_IDCAPA.TUIDC_ATWBALANCE;
                if (SolroLin.TUCAM_Capa_GetAttr(openCam.hIdxTUCam, ref attrCapa) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    // A maximum above 1 shows the checkbox and hides the button, while 0 or 1
                    // shows the button. If the attribute cannot be read at all, the button is
                    // shown but disabled.
                    if (attrCapa.nValMax > 1)
                    {
                        chkAWB.Visible = true;
                        btnWB.Visible = false;
                    }
                    else
                    {
                        chkAWB.Visible = false;
                        btnWB.Visible = true;
                    }
                }
                else
                {
                    chkAWB.Visible = false;
                    btnWB.Visible = true;
                    btnWB.Enabled = false;
                }

                //White balance Red channel range
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_CHNLGAIN;
                attrProp.nIdxChn = (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_RED;
                if (SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    tbRed.Enabled = true;
                    tbvRed.Enabled = true;
                    labnRed.Enabled = true;
                    m_bRedRange = false;
                    this.tbRed.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.tbRed.Value = (int)attrProp.dbValMax;
                }
                else
                {
                    tbRed.Enabled = false;
                    tbvRed.Enabled = false;
                    labnRed.Enabled = false;
                }

                //White balance Green channel range
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_CHNLGAIN;
                attrProp.nIdxChn = (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_GREEN;
                if (SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    tbGreen.Enabled = true;
                    tbvGreen.Enabled = true;
                    labnGreen.Enabled = true;
                    m_bGreenRange = false;
                    this.tbGreen.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.tbGreen.Value = (int)attrProp.dbValMax;
                }
                else
                {
                    tbGreen.Enabled = false;
                    tbvGreen.Enabled = false;
                    labnGreen.Enabled = false;
                }

                //White balance Blue channel range
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_CHNLGAIN;
                attrProp.nIdxChn = (int)TUCAM_OPTIONG_EXTREN.TUOPTG_WBGAIN_BLUE;
                if (SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    tbBlue.Enabled = true;
                    tbvBlue.Enabled = true;
                    labnBlue.Enabled = true;
                    m_bBlueRange = false;
                    this.tbBlue.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.tbBlue.Value = (int)attrProp.dbValMax;
                }
                else
                {
                    tbBlue.Enabled = false;
                    tbvBlue.Enabled = false;
                    labnBlue.Enabled = false;
                }

                //Saturation range
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_SATURATION;
                // Reset to 0 so that saturation, hue and brightness are not queried on the blue
                // channel left over from the previous query.
                attrProp.nIdxChn = 0;
                if (SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    tbSaturation.Enabled = true;
                    tbvSaturation.Enabled = true;
                    labnSaturation.Enabled = true;
                    m_bSaturationRange = false;
                    this.tbSaturation.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.tbSaturation.Value = (int)attrProp.dbValMax;
                }
                else
                {
                    tbSaturation.Enabled = false;
                    tbvSaturation.Enabled = false;
                    labnSaturation.Enabled = false;
                }

                //Hue range
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_HUE;
                attrProp.nIdxChn = 0;
                if (SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    tbHue.Enabled = true;
                    tbvHue.Enabled = true;
                    labnHue.Enabled = true;
                    m_bHueRange = false;
                    this.tbHue.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.tbHue.Value = (int)attrProp.dbValMax;
                }
                else
                {
                    tbHue.Enabled = false;
                    tbvHue.Enabled = false;
                    labnHue.Enabled = false;
                }

                //Brightness range
                attrProp.idProp = (int)TUCAM_IDPROP.TUIDP_LIGHT;
                attrProp.nIdxChn = 0;
                if (SolroLin.TUCAM_Prop_GetAttr(m_opCam.hIdxTUCam, ref attrProp) == TUCAMRET.TUCAMRET_SUCCESS)
                {
                    tbLight.Enabled = true;
                    tbvLight.Enabled = true;
                    labnLight.Enabled = true;
                    m_bLightRange = false;
                    this.tbLight.SetRange((int)attrProp.dbValMin, (int)attrProp.dbValMax);
                    this.tbLight.Value = (int)attrProp.dbValMax;
                }
                else
                {
                    tbLight.Enabled = false;
                    tbvLight.Enabled = false;
                    labnLight.Enabled = false;
                }

                // Cameras reporting this product id hide the two shutter radios; nothing in this
                // method shows them again for a different product.
                if (m_nPID == 0xE40D)
                {
                    SHNradio.Hide();//Hiddlen Rolling
                    Gloabalradio.Hide();//Hiddlen Gloabal

                }
            }
        }

    }
}
