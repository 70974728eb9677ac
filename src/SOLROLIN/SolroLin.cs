/*
 * Maps managed calls onto native entry points: camera SDK functions that return TUCAMRET, plus
 * user32, kernel32 and msvfw32 helpers for windows, device contexts, timing, events and debug
 * output. The class keeps no state of its own, so every handle these calls take comes from the
 * caller.
 */
using System;
using System.Runtime.InteropServices;

using TUCAMAPI;

namespace SOLROLIN
{
    /// <summary>
    /// The form's only way to the camera SDK and to Windows. Each call goes straight to the
    /// native library; the structs passed by value are copied, those passed by ref are filled in.
    /// </summary>
    internal static class SolroLin
    {
        /// <summary>
        /// Every SDK import names this one file, so the runtime loads it through the normal DLL
        /// search order at the first SDK call. A missing file or export raises DllNotFoundException
        /// or EntryPointNotFoundException at that call rather than at startup.
        /// </summary>
        const string TUCAM_DLL = "TUCam.dll";

        #region Camera SDK
        /// <summary>
        /// Failures come back only as the returned TUCAMRET value, since none of these imports
        /// throws for a bad status, so callers must check it.
        /// </summary>
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Api_Init(ref TUCAM_INIT pInitParam, Int32 nTimeOut);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Api_Uninit();

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Dev_Open(ref TUCAM_OPEN pOpenParam);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Dev_Close(IntPtr hTUCam);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Dev_GetInfo(IntPtr hTUCam, ref TUCAM_VALUE_INFO pInfo);
        /// <summary>
        /// Unlike GetInfo, this takes a UInt32 in place of a device handle.
        /// </summary>
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Dev_GetInfoEx(UInt32 uiICam, ref TUCAM_VALUE_INFO pInfo);

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Capa_GetAttr(IntPtr hTUCam, ref TUCAM_CAPA_ATTR pAttr);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Capa_GetValue(IntPtr hTUCam, Int32 nCapa, ref Int32 pnVal);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Capa_SetValue(IntPtr hTUCam, Int32 nCapa, Int32 nVal);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Capa_GetValueText(IntPtr hTUCam, ref TUCAM_VALUE_TEXT pVal);

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Prop_GetAttr(IntPtr hTUCam, ref TUCAM_PROP_ATTR pAttr);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Prop_GetValue(IntPtr hTUCam, Int32 nProp, ref double pdbVal, Int32 nIdxChn);
        /// <summary>
        /// GetValue above has no default for the channel index, but this one defaults it to 0, and
        /// that default is compiled into each call site.
        /// </summary>
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Prop_SetValue(IntPtr hTUCam, Int32 nProp, double dbVal, Int32 nIdxChn = 0);

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Buf_Alloc(IntPtr hTUCam, ref TUCAM_FRAME pFrame);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Buf_Release(IntPtr hTUCam);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Buf_AbortWait(IntPtr hTUCam);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Buf_WaitForFrame(IntPtr hTUCam, ref TUCAM_FRAME pFrame);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Buf_CopyFrame(IntPtr hTUCam, ref TUCAM_FRAME pFrame);

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_Start(IntPtr hTUCam, UInt32 uiMode);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_Stop(IntPtr hTUCam);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_GetTrigger(IntPtr hTUCam, ref TUCAM_TRIGGER_ATTR pAttr);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_SetTrigger(IntPtr hTUCam, TUCAM_TRIGGER_ATTR attr);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_GetTriggerOut(IntPtr hTUCam, ref TUCAM_TRGOUT_ATTR pAttr);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_SetTriggerOut(IntPtr hTUCam, TUCAM_TRGOUT_ATTR attr);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_DoSoftwareTrigger(IntPtr hTUCam);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_SetROI(IntPtr hTUCam, TUCAM_ROI_ATTR roiAttr);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Cap_GetROI(IntPtr hTUCam, ref TUCAM_ROI_ATTR pRoiAttr);

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Draw_Init(IntPtr hTUCam, TUCAM_DRAW_INIT drawInit);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Draw_Uninit(IntPtr hTUCam);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Draw_Frame(IntPtr hTUCam, ref TUCAM_DRAW pDrawing);

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Reg_Read(IntPtr hTUCam, TUCAM_REG_RW regRW);
        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_Reg_Write(IntPtr hTUCam, TUCAM_REG_RW regRW);

        [DllImport(TUCAM_DLL)] public static extern TUCAMRET TUCAM_File_SaveImage(IntPtr hTUCam, TUCAM_FILE_SAVE fileSave);
        #endregion

        #region Windows
        /// <summary>
        /// No CharSet is given, so strings marshal as ANSI and the runtime binds the A-suffixed
        /// export, such as FindWindowA.
        /// </summary>
        [DllImport("user32.dll")] public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")] public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// A device context obtained here must be handed back through ReleaseDC with the same
        /// window handle.
        /// </summary>
        [DllImport("user32.dll")] public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")] public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Milliseconds since boot in a UInt32 that wraps about every 49.7 days; unchecked
        /// subtraction still gives the elapsed time across one wrap, e.g. 5 - 4294967291 = 10.
        /// </summary>
        [DllImport("kernel32.dll")] public static extern UInt32 GetTickCount();
        /// <summary>
        /// With bManualReset false, the event is auto-reset and clears itself after releasing one
        /// waiter; a null name makes it unnamed. Zero means failure, and each handle returned needs
        /// CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll")] public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);
        [DllImport("kernel32.dll")] public static extern bool SetEvent(IntPtr hEvent);
        /// <summary>
        /// Returns 0 when the object is signalled and 0x102 on timeout; passing 0xFFFFFFFF waits
        /// without limit.
        /// </summary>
        [DllImport("kernel32.dll")] public static extern UInt32 WaitForSingleObject(IntPtr hHandle, UInt32 dwMilliseconds);
        [DllImport("kernel32.dll")] public static extern bool CloseHandle(IntPtr hObject);
        [DllImport("kernel32.dll")] public static extern void OutputDebugString(string lpOutputString);

        /// <summary>
        /// Returns a DrawDib handle, or zero when none could be opened.
        /// </summary>
        [DllImport("msvfw32.dll")] public static extern IntPtr DrawDibOpen();
        #endregion
    }
}
