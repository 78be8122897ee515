/*
 * Keeps process-wide hotkey bookkeeping: a static list of registered key codes, a stored sender
 * object, and Win32 imports for hotkeys and global atoms. Keys are removed one at a time or in
 * bulk through UnRegestedGlobalHotKey.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;

namespace Calletro.Valleno.DLL.Advanced.IO.PeltaBex
{
    public partial class PeltaBex
    {
        #region Class Fields
        /// <summary>
        /// Entries are boxed values; the lookup and the bulk removal cast them back to int and
        /// Keys.
        /// </summary>
        static ArrayList regesteredAsciiKey;
        static object sender;
        #endregion

        #region Private API Import

        [DllImport("user32", SetLastError = true)]
        static extern int RegisterHotKey(IntPtr hwnd, int id, int fsModifiers, int vk);
        [DllImport("user32", SetLastError = true)]
        static extern int UnregisterHotKey(IntPtr hwnd, int id);
        [DllImport("kernel32", SetLastError = true)]
        static extern short GlobalAddAtom(string lpString);
        [DllImport("kernel32", SetLastError = true)]
        static extern short GlobalDeleteAtom(short nAtom);

        #endregion

        #region Operational Methods
        /// <summary>
        /// Only stores the object; a later call replaces it.
        /// </summary>
        public static void AK_Initialization(Object sender)
        {
            PeltaBex.sender = sender;
        }

        private static bool IsHotKeyAlreadyExist(Keys windowsKey)
        {
            // To Check For Hotkey Existance in the regesteredAsciiKey
            for (int i = 0; i < regesteredAsciiKey.Count; i++)
            {
                // Compares whole key codes, so a Keys value carrying modifier bits does not match
                // the bare key.
                if ((int)regesteredAsciiKey[i] == (int)windowsKey)
                {
                    return true;
                }
            }
            return false;
        }

        public static void UnregisterSpecificGlobalHotKey(Keys windowsKey)
        {
            UnRegestedGlobalHotKey(windowsKey);
        }
        public static void UnregesterAllGlobalHotKey()
        {
            /* Calling Loop To Continiouse Unregister Until Every ASCII Key Unsaved */
            while (regesteredAsciiKey.Count != 0)
            {
                // Always passes the first entry, so the loop ends only if each call removes a key
                // from the list.
                UnRegestedGlobalHotKey((Keys)regesteredAsciiKey[0]);

            }
        }
        #endregion

        #region Constructors and Destructors

        static PeltaBex()
        {
            sender = null;
            // Starts empty so lookups and bulk removal work before any key is registered.
            regesteredAsciiKey = new ArrayList();
        }
        
        #endregion
    }
}
