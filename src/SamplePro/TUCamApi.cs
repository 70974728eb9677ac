using System;

namespace SamplePro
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

	internal enum TUCAM_OUTPUTTRG_KIND
	{
		TUOPT_GND = 0,
		TUOPT_VCC,
		TUOPT_IN,
		TUOPT_EXPSTART,
		TUOPT_EXPGLOBAL,
		TUOPT_READEND,
	}

	internal enum TUCAM_OUTPUTTRG_EDGE
	{
		TUOPT_RISING = 0,
		/// <summary>
		/// Rising is 0 here, while TUCAM_TRIGGER_EDGE uses 0 for falling; the two edge enums are
		/// not interchangeable.
		/// </summary>
		TUOPT_FAILING,
	}

	internal enum TUCAM_TRIGGER_EDGE
	{
		TUCTD_FAILING = 0,
		TUCTD_RISING  = 1,
	}

	internal enum TUCAM_TRIGGER_EXP
	{
		TUCTE_EXPTM = 0,
		TUCTE_WIDTH,
	}

	public enum TUCAM_OUTPUTTRG_PORT
	{
		TUPORT_ONE = 0,
		TUPORT_TWO,
		TUPORT_THREE,
	}

	internal enum TUIMG_FORMATS
	{
		/// <summary>
		/// Each value is a distinct bit, so formats can be OR'd together; for example, TIF plus PNG
		/// gives 6.
		/// </summary>
		TUFMT_RAW = 1,
		TUFMT_TIF = 2,
		TUFMT_PNG = 4,
		TUFMT_JPG = 8,
		TUFMT_BMP = 0x10,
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
		TUFRM_FMT_RGB888,
	}
}
