/*
 * Changes the display resolution when constructed: it reads the current display mode, puts in the
 * requested width and height, has Windows test that mode, then applies it and reports failures in
 * message boxes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CCMUI.UILibrary;
using GaldaRio;

namespace Resolution
{
    internal class CResolution
    {
        public CResolution(int a_iWidth, int a_iHeight)
        {
            Screen CurrentScreen = Screen.PrimaryScreen;

            int iWidth = a_iWidth;
            int iHeight = a_iHeight;

            ScreenResolution defaultDcm;

            defaultDcm = new ScreenResolution();
            defaultDcm.dmDeviceName = new String(new char[32]);
            defaultDcm.dmFormName = new String(new char[32]);
            // Win32 requires dmSize to hold the structure's size before EnumDisplaySettings fills
            // it in.
            defaultDcm.dmSize = (short)Marshal.SizeOf(defaultDcm);

            // A zero return means the current mode could not be read, and the constructor then
            // ends without any message.
            if (0 != User_32.EnumDisplaySettings(null, User_32.ENUM_CURRENT_SETTINGS, ref defaultDcm))
            {
                defaultDcm.dmPelsWidth = iWidth;
                defaultDcm.dmPelsHeight = iHeight;
                // CDS_TEST only checks the mode. Only DISP_CHANGE_FAILED stops here, so any other
                // result goes on to the real change.
                int iRet = User_32.ChangeDisplaySettings(ref defaultDcm, User_32.CDS_TEST);

                if (iRet == User_32.DISP_CHANGE_FAILED)
                {
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_NO_DEFAULT_PRN"));
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("MSG_ERR_REQUEST"), ApplicationSettings.GetResourceString("MSG_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // CDS_UPDATEREGISTRY applies the mode now and also stores it in the registry.
                    // Any nonzero result counts as a failure.
                    iRet = User_32.ChangeDisplaySettings(ref defaultDcm, User_32.CDS_UPDATEREGISTRY);
                    if (iRet != 0)
                    {
                        ZalrodexConstants.ShowMessageBox
                            (ApplicationSettings.GetResourceString("MSG_ERR_RESOLUTION"),
                            ApplicationSettings.GetResourceString("MSG_INFO"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
        }

    }
}
