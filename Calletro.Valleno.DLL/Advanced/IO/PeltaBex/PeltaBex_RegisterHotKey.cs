using System;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.Advanced.IO.PeltaBex
{
    public partial class PeltaBex
    {
        #region Operational Methods
        public static void RegisterGlobalHotKey(Keys windowsKey)
        {
            if (!AK_Signature.IsSuccessSignature)
                return;

            // A key already in regesteredAsciiKey is not registered twice.
            if (IsHotKeyAlreadyExist(windowsKey))
                return;

            // The Hotkey Id Comes From The Global Atom Table, The Modifiers From Control/Alt/Shift Bits
            short hotKeyId = GlobalAddAtom(GetHotKeyAtomName(windowsKey));
            // 1, 2 and 4 are the Win32 MOD_ALT, MOD_CONTROL and MOD_SHIFT flags, and Keys.KeyCode
            // strips the modifiers from the key. Example: Control+Shift+F gives 6 and F.
            int fsModifiers = ((windowsKey & Keys.Alt) == Keys.Alt ? 1 : 0) | ((windowsKey & Keys.Control) == Keys.Control ? 2 : 0) | ((windowsKey & Keys.Shift) == Keys.Shift ? 4 : 0);
            // Hotkey messages go to the window of sender, which must be a Control.
            RegisterHotKey(((Control)sender).Handle, hotKeyId, fsModifiers, (int)(windowsKey & Keys.KeyCode));
            regesteredAsciiKey.Add((int)windowsKey);
        }

        private static void UnRegestedGlobalHotKey(Keys windowsKey)
        {
            // Adding The Same Name Again Gives The Same Atom, So It Is Deleted Twice
            short hotKeyId = GlobalAddAtom(GetHotKeyAtomName(windowsKey));
            UnregisterHotKey(((Control)sender).Handle, hotKeyId);
            GlobalDeleteAtom(hotKeyId);
            GlobalDeleteAtom(hotKeyId);
            regesteredAsciiKey.Remove((int)windowsKey);
        }

        private static string GetHotKeyAtomName(Keys windowsKey)
        {
            // The full key value, modifiers included, is in the name, so each combination gets its
            // own atom.
            return "PeltaBex_" + (int)windowsKey;
        }
        #endregion
    }
}
