/*
 * Moves files to the Recycle Bin through the shell's SHFileOperation call, but only after
 * AK_Signature has been satisfied. SendToRecycler fills an SHFILEOPSTRUCT with a delete operation
 * plus the undo flag and returns true when the shell reports success.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Calletro.Valleno.DLL.ValvoTo
{
    public class AK_SendToRecycleBin
    {

        #region SendToRecycler
        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        internal static extern int SHFileOperation(
        [In, Out] ref SHFILEOPSTRUCT lpFileOp);
        /// <summary>
        /// The field order follows the native structure that SHFileOperation reads, so fields must
        /// not be reordered.
        /// </summary>
        internal struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public int wFunc;
            public string pFrom;
            public string pTo;
            public int fFlags;
            public int fAnyOperationsAborted;
            public int hNameMappings;
            public string lpszProgressTitle;
        }

        /// <summary>
        /// Mixes operation codes with option flags; this class uses only FO_DELETE, FOF_ALLOWUNDO
        /// and FOF_SIMPLEPROGRESS.
        /// </summary>
        [Flags]
        internal enum FileOps
        {
            WM_USER = 0x400,
            FO_MOVE = 0x0001,
            FO_COPY = 0x0002,
            FO_DELETE = 0x0003,
            FO_JSHORTCUT = (WM_USER + 1),
            FOF_ALLOWUNDO = 0x0040,
            FOF_NOCONFIRMATION = 0x0010, /* Don't prompt the user. */
            FOF_SILENT = 0x0004, /* don't create progress/report */
            FOF_SIMPLEPROGRESS = 0x100,
        }

        /// <summary>
        /// SendToRecycler/Delete to Recyclebin
        /// </summary>
        /// <param name="hwnd">Windows handle</param>
        /// <param name="strFileList">Filelist</param>
        /// <returns>True/False</returns>
        public static bool SendToRecycler(IntPtr hwnd, string strFileList)
        {
            if (!AK_Signature.IsSuccessSignature)
                return false;
                        
            //SendToRecycler
            SHFILEOPSTRUCT fileop = new SHFILEOPSTRUCT();
            int errorcode;
            // The shell expects pFrom to end with two nulls; the marshaller adds one and this adds
            // the other, and several paths can be passed inside strFileList separated by '\0'.
            string strFileListTerm = strFileList + '\0';
            fileop.hwnd = hwnd;
            fileop.wFunc = (int)FileOps.FO_DELETE;
            fileop.pFrom = strFileListTerm;
            // FOF_ALLOWUNDO is what sends the files to the Recycle Bin instead of deleting them
            // permanently, and FOF_SIMPLEPROGRESS shows a progress dialog without file names;
            // without FOF_NOCONFIRMATION the shell may still prompt.
            fileop.fFlags = (int)FileOps.FOF_ALLOWUNDO | (int)FileOps.FOF_SIMPLEPROGRESS;
            // A nonzero result from the shell means the operation failed.
            errorcode = SHFileOperation(ref fileop);

            //If error occured while deleting the file
            if (errorcode != 0)
                return false;

            return true;
        }
        #endregion
    }
}//End class
