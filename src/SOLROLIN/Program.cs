/*
 * Runs the TUCam form as main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace SOLROLIN
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new TUCam());
        }
    }
}
