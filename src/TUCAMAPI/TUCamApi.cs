using System;

namespace TUCAMAPI
{
	/// <summary>
	/// C# structs default to sequential layout, so field order and types here must match the native
	/// declaration; reordering or resizing a field shifts every later offset.
	/// </summary>
	internal struct TUCAM_INIT
	{
		public UInt32 uiCamCount;
		/// <summary>
		/// Holds an unmanaged pointer, so the string memory must stay valid and unmoved while the
		/// native call uses it.
		/// </summary>
		public IntPtr pstrConfigPath;
	}

	public struct TUCAM_REC_SAVE
	{
		public Int32 nCodec;
		/// <summary>
		/// Unmanaged pointer to the save path; the caller owns its memory for the whole call.
		/// </summary>
		public IntPtr pstrSavePath;
		public float fFps;
	}

	internal struct TUCAM_OPEN
	{
		public UInt32 uiIdxOpen;
		public IntPtr hIdxTUCam;
	}

	internal struct TUCAM_VALUE_INFO
	{
		public Int32 nID;
		public Int32 nValue;
		/// <summary>
		/// Buffer for returned text; nTextSize carries its length and must not exceed what was
		/// allocated for pText.
		/// </summary>
		public IntPtr pText;
		public Int32 nTextSize;
	}

	internal struct TUCAM_VALUE_TEXT
	{
		public Int32 nID;
		public double dbValue;
		/// <summary>
		/// Same pairing as TUCAM_VALUE_INFO: pText and nTextSize must describe one allocation.
		/// </summary>
		public IntPtr pText;
		public Int32 nTextSize;
	}

	internal struct TUCAM_ROI_ATTR
	{
		/// <summary>
		/// As a struct field, Boolean marshals by default as a 4-byte Win32 BOOL, not 1 byte, which
		/// keeps the following offsets aligned.
		/// </summary>
		public Boolean bEnable;
		public Int32  nHOffset;
		public Int32  nVOffset;
		public Int32  nWidth;
		public Int32  nHeight;
	}

	internal struct TUCAM_PROP_ATTR
	{
		public Int32 idProp;
		public Int32 nIdxChn;
		public double dbValMin;
		public double dbValMax;
		public double dbValDft;
		public double dbValStep;
	}

	public struct TUCAM_TRGOUTPUT
	{
		public Int32 nTgrOutPort;
		/// <summary>
		/// The three port structs are embedded inline rather than by pointer, so this struct grows
		/// by their full size.
		/// </summary>
		public TUCAM_TRGOUT_ATTR TgrPort1;
		public TUCAM_TRGOUT_ATTR TgrPort2;
		public TUCAM_TRGOUT_ATTR TgrPort3;
	}

	public struct TUCAM_TRGOUT_ATTR
	{
		public Int32 nTgrOutPort;
		public Int32 nTgrOutMode;
		public Int32 nEdgeMode;
		public Int32 nDelayTm;
		public Int32 nWidth;
	}

	internal struct TUCAM_TRIGGER_ATTR
	{
		public Int32 nTgrMode;
		public Int32 nExpMode;
		public Int32 nEdgeMode;
		public Int32 nDelayTm;
		public Int32 nFrames;
		public Int32 nBufFrames;

	}

	internal struct TUCAM_REG_RW
	{
		public Int32 nRegType;
		/// <summary>
		/// pBuf must point to at least nBufSize bytes of unmanaged memory.
		/// </summary>
		public IntPtr pBuf;
		public Int32 nBufSize;
	}

	internal enum TUCAM_IDPROP
	{
		TUIDP_GLOBALGAIN     = 0,	/* Control module. Gain value. */
		TUIDP_EXPOSURETM     = 1,   /* Control module. Exposure time value. */
		TUIDP_BRIGHTNESS     = 2,   /* Control module. Brightness value. */
		TUIDP_BLACKLEVEL     = 3,	/* Control module. Black level value.*/
		TUIDP_TEMPERATURE    = 4,   /* Control module. CCD temperature*/
		TUIDP_SHARPNESS      = 5,   /* Control module. Sharpness value.*/
		TUIDP_NOISELEVEL     = 6,   /* Control module. Denoising level value.*/
		TUIDP_HDR_KVALUE     = 7,   /* Control module. HDR K value*/
		TUIDP_GAMMA          = 8,   /* Control module. Gamma value.*/

		TUIDP_CONTRAST		 = 9,   /* Control module. Contrast value.*/
		TUIDP_LFTLEVELS      = 10,  /* Control module. Left CUT levels. */
		TUIDP_RGTLEVELS      = 11,  /* Control module. Right CUT levels. */
		TUIDP_CHNLGAIN       = 12,  /* Control module. RGB Channel Gain.*/
		TUIDP_SATURATION     = 13,  /* Control module. Saturation value.*/
		TUIDP_CLRTEMPERATURE = 14,  /* Control module. Color temperature.*/
		TUIDP_CLRMATRIX      = 15,  /* Control module. Color matrix coefficient numerator.*/
		TUIDP_DPCLEVEL       = 16,  /* Control module. Denoising level value for 3D DNS.*/
		TUIDP_BLACKLEVELHG   = 17,	/* Control module. Black level value.*/
		TUIDP_BLACKLEVELLG   = 18,	/* Control module. Black level value.*/
		TUIDP_POWEEFREQUENCY = 19,  /* Control module. The anti-flicker frequency of light. 0 - 50Hz, 1 - 60Hz. */
		TUIDP_HUE			 = 20,   /* Control module. Hue value. */
		TUIDP_LIGHT          = 21,   /* Control module. Light value. */
		TUIDP_ENHANCE_STRENGTH		= 22,   /* Control module. Enhance module strength value. */
		TUIDP_NOISELEVEL_3D	 = 23,	 /* Control module. Denoising level value.*/
		TUIDP_FOCUS_POSITION = 24,	 /* Control module. The focus position.*/

		TUIDP_FRAME_RATE	 = 25,	 /* Read-Only property. Frame rate.*/
		TUIDP_START_TIME	 = 26,   /* Read-Only property. The absolute time when the first frame capture start. */
		TUIDP_FRAME_NUMBER	 = 27,	 /* Read/Write property. Frame number.*/
		TUIDP_INTERVAL_TIME	 = 28,   /* Read-Only property. The time interval between adjacent frames.*/

		TUIDP_GPS_APPLY      = 29,	 /* Read-only. GPS is available or not*/
		TUIDP_AMB_TEMPERATURE= 30,   /* Read-only. The current dew temperature.*/
		TUIDP_AMB_HUMIDITY	 = 31,   /* Read-only. The current humidity.*/
		TUIDP_AUTO_CTRLTEMP  = 32,   /* Control module. Turn on cooling system.*/

		TUIDP_AVERAGEGRAY    = 33,   /* Algorithm module. Average gray value.*/
		TUIDP_AVERAGEGRAYTHD = 34,   /* Algorithm module. Target gray value.*/
		TUIDP_ENHANCETHD     = 35,   /* Algorithm module. Background gray threshold.*/
		TUIDP_ENHANCEPARA    = 36,   /* Algorithm module. Enhancement coefficient.*/
		TUIDP_EXPOSUREMAX    = 37,   /* Algorithm module. Adjust the exposure time maximum value.*/
		TUIDP_EXPOSUREMIN    = 38,   /* Algorithm module. Adjust the exposure time minimum value.*/
		TUIDP_GAINMAX        = 39,   /* Algorithm module. Adjust the gain maximum value.*/
		TUIDP_GAINMIN        = 40,   /* Algorithm module. Adjust the gain minimum value.*/

		TUIDP_THROUGHFOGPARA = 41,   /* Algorithm module. Demist level value.*/
		TUIDP_ATLEVEL_PERCENTAGE = 42, /* Control module. local tone-mapping value */
		TUIDP_TEMPERATURE_TARGET = 43,  /* Control module. Target temperature */
		TUIDP_PIXELRATIO     = 44,  /* Control module. Pixel ratio.*/

		/// <summary>
		/// Marks the end of the list, so it can bound a loop over property IDs 0 to 44; it is not a
		/// property itself.
		/// </summary>
		TUIDP_ENDPROPERTY	 = 45,	/* Read-only. The end of the attribute*/
	}

	internal enum TUCAM_TRIGGER_READOUTDIR
	{
		/// <summary>
		/// Members without explicit values count up from the previous one, so these are 0, 1 and 2;
		/// inserting a member renumbers the rest.
		/// </summary>
		TUCTD_DOWN = 0,
		TUCTD_UP,
		TUCTD_DOWNUPCYC,
	}

	internal enum TUCAM_TRIGGER_READOUTDIRRESET
	{
		TUCTD_YES = 0,
		TUCTD_NO,
	}

	internal enum TUCAM_TRGOUT_MODE
	{
		TUTRM_LOW = 0,
		TUTRM_HIGH,
		TUOPT_IN,
		TUTRM_EXPSTART,
		TUTRM_GLBEXPOSURE,
		TUTRM_READOUTEND,
	}

	internal enum TUCAM_TRGOUT_EDGE
	{
		TUTRE_RISING = 0,
		/// <summary>
		/// Rising is 0 here, while TUCAM_TRIGGER_EDGE uses 0 for falling; the two edge enums are
		/// not interchangeable.
		/// </summary>
		TUTRE_FALLING,
	}

	internal enum TUCAM_TRIGGER_EDGE
	{
		TUCAM_EDGE_FALLING = 0,
		TUCAM_EDGE_RISING  = 1,
	}

	internal enum TUCAM_TRIGGER_EXPOSURE
	{
		TUCCE_TIMED = 0,
		TUCCE_WIDTH,
	}

	public enum TUCAM_TRGOUT_PORT
	{
		TUTRO_PORT_1 = 0,
		TUTRO_PORT_2,
		TUTRO_PORT_3,
	}

	internal enum TUFRMT_SAVE
	{
		/// <summary>
		/// Each value is a distinct bit, so formats can be OR'd together; for example, TIF plus PNG
		/// gives 6.
		/// </summary>
		TU_FRMT_SAVE_RAW = 1,
		TU_FRMT_SAVE_TIF = 2,
		TU_FRMT_SAVE_PNG = 4,
		TU_FRMT_SAVE_JPG = 8,
		TU_FRMT_SAVE_BMP = 0x10,
	}

	internal enum TUREG_FORMATS
	{
		TUREG_SN   = 0x01,
		TUREG_DATA = 0x02,
	}

	internal enum TUFRM_FORMATS
	{
		/// <summary>
		/// The following members count up from 0x10, making them 0x11 and 0x12.
		/// </summary>
		TUFRM_FMT_RAW = 0x10,
		TUFRM_FMT_USUAl,
		TUFRM_FMT_RGB24,
	}

	internal enum TUCAMRET
	{
		TUCAMRET_SUCCESS = 1,
	}

	internal enum TUCAM_IDINFO
	{
		TUIDI_BUS              = 1,
		TUIDI_PRODUCT          = 2,
		TUIDI_VERSION_API      = 3,
		TUIDI_VERSION_FRMW     = 4,
		TUIDI_CAMERA_MODEL     = 5,
		TUIDI_CAMERA_CHANNELS  = 6,
	}

	internal enum TUCAM_IDCAPA
	{
		TUIDC_RESOLUTION       = 0,
		TUIDC_CAM_MULTIPLE     = 1,
		TUIDC_ATEXPOSURE       = 2,
		/// <summary>
		/// 0 is off, 1 balances once and falls back to 0, 2 balances every frame.
		/// </summary>
		TUIDC_ATWBALANCE       = 3,
		TUIDC_FAN_GEAR         = 4,
		TUIDC_VIDEOIMGMODE     = 5,
		TUIDC_HFLIP            = 6,
		TUIDC_VFLIP            = 7,
	}

	internal enum TUCAM_CAPA
	{
		CAPA_FALSE = 0,
		CAPA_TRUE  = 1,
	}

	internal enum TUCAM_OPTIONG_EXTREN
	{
		TUOPTG_WBGAIN_RED   = 1,
		TUOPTG_WBGAIN_GREEN = 2,
		TUOPTG_WBGAIN_BLUE  = 3,
	}

	internal enum TUCAM_TRIGGER_MODE
	{
		/// <summary>
		/// Trigger off is the sequence mode: the camera runs frame after frame by itself.
		/// </summary>
		TUCCM_TRIGGER_OFF         = 0,
		TUCCM_TRIGGER_STANDARD    = 1,
		TUCCM_TRIGGER_SYNCHRONOUS = 2,
		TUCCM_TRIGGER_GLOBAL      = 3,
		TUCCM_TRIGGER_SOFTWARE    = 4,
	}

	internal struct TUCAM_CAPA_ATTR
	{
		public Int32 idCapa;
		public Int32 nValMin;
		public Int32 nValMax;
	}

	/// <summary>
	/// One frame as the SDK hands it over: its size, the format asked for in ucFormatGet, the
	/// byte count and the SDK's own buffer. uiRsdSize is read by TUCAM_Buf_Alloc.
	/// </summary>
	internal struct TUCAM_FRAME
	{
		public UInt16 usWidth;
		public UInt16 usHeight;
		public Byte   ucFormatGet;
		public UInt32 uiRsdSize;
		public UInt32 uiImgSize;
		public IntPtr pBuffer;
	}

	internal struct TUCAM_DRAW
	{
		/// <summary>
		/// Unmanaged copy of a TUCAM_FRAME.
		/// </summary>
		public IntPtr pFrame;
		public Int32 nSrcX;
		public Int32 nSrcY;
		public Int32 nSrcWidth;
		public Int32 nSrcHeight;
		public Int32 nDstX;
		public Int32 nDstY;
		public Int32 nDstWidth;
		public Int32 nDstHeight;
	}

	internal struct TUCAM_DRAW_INIT
	{
		public IntPtr hWnd;
		public Int32 nMode;
		public SByte ucChannels;
		public Int32 nWidth;
		public Int32 nHeight;
	}

	internal struct TUCAM_FILE_SAVE
	{
		/// <summary>
		/// A TUFRMT_SAVE bitmask: one file is written for each bit.
		/// </summary>
		public Int32 nSaveFmt;
		public IntPtr pstrSavePath;
		/// <summary>
		/// Unmanaged copy of a TUCAM_FRAME.
		/// </summary>
		public IntPtr pFrame;
	}

	internal struct BITMAPINFOHEADER
	{
		public Int32 biSize;
		public Int32 biWidth;
		public Int32 biHeight;
		public Int16 biPlanes;
		public Int16 biBitCount;
		public Int32 biCompression;
	}
}