using System;
using System.Runtime.InteropServices;

namespace Calletro.Valleno.DLL.ValvoTo.LanteVel
{
    /// <summary>
    /// Every import sets SetLastError. After a failing call, Marshal.GetLastWin32Error reports the
    /// Win32 error code, but only if it is read before another call overwrites it.
    /// </summary>
    internal class JGDLL
    {
        #region Public Methods

        /// <summary>
        /// This function creates a pop up menu. You must invoke the 
        /// TrackPopupMenu function to display this menu. You can add 
        /// items to it before or after invocation.
        /// <para>When Windows no longer needs a menu, you must release it.
        /// To destroy a Pop up menu that is not associated with a window,
        /// use DestroyMenu function. If the menu is associated with a
        /// window, it is destroyed automatically when the window is destroyed
        /// </para>
        /// <para>In a context used by the system, the pop up 
        /// menu is defined by an operating system code that can contain no 
        /// more than 32,768 items.</para>
        /// </summary>
        /// <returns>If the function succeeds, the return value is the handle
        /// to a menu. If the function fails the return value is zero.</returns>
        /// <remarks> User32.dll </remarks>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        internal static extern IntPtr CreatePopupMenu();

        /// <summary>Destroys a pop up menu that CreatePopupMenu made.</summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        internal static extern bool DestroyMenu(IntPtr hMenu);

        /// <summary>
        /// This function displays a shortcut menu at the specified location
        /// and tracks the state of the items on the menu. The shortcut menu
        /// can appear anywhere on the screen.
        /// </summary>
        /// <param name="hMenu">Handle to the shortcut menu to be displayed.
        /// This handle can be obtained by calling the CreatePopupMenu function
        /// to create a new shortcut menu. Windows deletes the menu when system
        /// resources used by the menu are no longer needed.</param>
        /// <param name="wFlags">Use one of the following flags to specify
        /// how the function positions the shortcut menu horizontally as well
        /// as one to specify how it positions the menu as well
        /// as flag to function's return value. If an invalid value is specified,
        /// the function fails to display the shortcut menu</param>
        /// <param name="x">Horizontal location of the shortcut menu, in screen
        /// coordinates.</param>
        /// <param name="y">Vertical location of the shortcut menu, in screen
        /// coordinates.</param>
        /// <param name="nReserved">Reserved, must be zero</param>
        /// <param name="hWnd">Handle to the window that owns the shortcut menu.
        /// This window receives all messages from the menu.</param>
        /// <param name="lprc">Ignored, must be null</param>
        /// <returns>If you specify TPM_RETURNCMD in the uFlags parameter, the
        /// return value is the menu-item identifier of the item that the user
        /// select. If the user cancels the menu without making a selection,
        /// or if an error occurs, then the return value is zero. 
        /// If you do not specify TPM_RETURNCMD in the uFlags parameter, then 
        /// a nonzero return value indicates success whereas zero indicates failure.
        /// To obtain extended error information, call the GetLastError function.</returns>
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern int TrackPopupMenu(IntPtr hMenu, int wFlags,
           int x, int y, int nReserved, IntPtr hWnd, out RECT lprc);
        /// <summary>
        /// The SHGetDesktopFolder function retrieves the IShellFolder
        /// interface for the desktop folder, that is the root of the 
        /// Shell's name space
        /// </summary>
        /// <param name="sf">Address of a pointer to an IShellFolder
        /// interface.</param>
        /// <remarks> Shell32.dll </remarks>
        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        internal static extern void SHGetDesktopFolder(ref IShellFolder sf);

        #endregion
    }//End JGDLL   

    #region Constants

    /// <summary>
    /// MIN_SHELL_ID starts at 1 because TrackPopupMenu with TPM_RETURNCMD returns 0 for a cancelled
    /// menu, so an item with identifier 0 could not be told apart from a cancel. MAX_SHELL_ID is
    /// 0x7FFF, which keeps every identifier inside the low word that the verb offset is later
    /// masked to. TPM_LEFTALIGN | TPM_RETURNCMD combines to 0 | 256 = 256.
    /// </summary>
    internal class JConst
    {
        /// <summary> Sets an inclusive lower bound for the command identifiers. </summary>
        internal const int MIN_SHELL_ID = 1;
        /// <summary> Sets an inclusive upper bound for the command identifiers. </summary>
        internal const int MAX_SHELL_ID = 32767;
        /// <summary> Adds the Rename item to the shortcut menu. </summary>
        internal const int CMF_CANRENAME = 16;
        /// <summary> 
        /// Positions the shortcut menu so that its left side
        /// is aligned with the coordinate specified by the x parameter.
        /// </summary>
        internal const int TPM_LEFTALIGN = 0;
        /// <summary> 
        /// Returns the menu item identifier of the user's selection in 
        /// the return value of the function
        /// </summary>
        internal const int TPM_RETURNCMD = 256;
    } //End JConst

    #endregion

    #region Interop Structs

    /// <summary>
    /// The interface to GUID. It is used to GUID value that uniquly identifies  
    /// an object interface. The equivalent of the declaration using windows API
    /// </summary>
    public struct REFIID
    {
        /// <summary>
        /// Constructor. Converts thestring guid to its structure or array of bytes
        /// representation.
        /// </summary>
        /// <param name="guid"> guid string </param>
        internal REFIID(string guid)
        {
            // The fields x, s1, s2 and chars follow the native GUID order of 4, 2, 2 and 8 bytes.
            // A struct lays out sequentially by default, and SizeConst = 8 marshals chars inline,
            // so the whole value is 16 bytes. For example, "000214E4-0000-0000-c000-000000000046"
            // gives x = 0x000214E4, s1 = 0, s2 = 0, and chars C0 00 00 00 00 00 00 46.
            string unique_component;
            // The string must use the dashed 8-4-4-4-12 form without braces. A brace or a non-hex
            // digit makes Convert throw a FormatException.
            string[] x = guid.Split(new char[] { '-' });
            // The assert only runs in debug builds; in release, only the Convert calls reject
            // malformed input. With base 16, Convert.ToInt16 and ToInt32 read the digits as a
            // two's-complement bit pattern, so a group such as "ec17" becomes a negative short
            // with the same bits, which is what the marshalled layout needs.
            System.Diagnostics.Debug.Assert(x.Length == 5);

            //4 bytes discrete data
            this.x = Convert.ToInt32(x[0], 16);

            //2 bytes discrete data
            s1 = Convert.ToInt16(x[1], 16);

            //2 bytes discrete data
            s2 = Convert.ToInt16(x[2], 16);

            //all the rest in one:
            unique_component = x[3] + x[4];

            //there are 16 hex digits left, so convert them into 8 bytes
            chars = new byte[] { Convert.ToByte(unique_component.Substring(0, 2), 16),
                Convert.ToByte(unique_component.Substring(2, 2), 16),
                Convert.ToByte(unique_component.Substring(4, 2), 16),
                Convert.ToByte(unique_component.Substring(6, 2), 16),
                Convert.ToByte(unique_component.Substring(8, 2), 16),
                Convert.ToByte(unique_component.Substring(10, 2), 16),
                Convert.ToByte(unique_component.Substring(12, 2), 16),
                Convert.ToByte(unique_component.Substring(14, 2), 16) };
        }
        /// <summary>First 4 bytes of the guid for the Structure</summary>
        internal int x;
        /// <summary>Next 2 bytes of the guid for the Structure</summary>
        internal short s1;
        /// <summary>Next 2 bytes of the guid for the Structure</summary>
        internal short s2;
        /// <summary>Last 8 bytes of the guid for the Structure</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        internal byte[] chars;
    }//End REFIID

    #endregion

}//End namespace
