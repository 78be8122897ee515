using System;
using System.Runtime.InteropServices;

namespace Calletro.Valleno.DLL.ValvoTo.LanteVel
{
    [Guid("bcfce0a0-ec17-11d0-8d10-00a0c90f2719")]
    public interface IContextMenu3 : IContextMenu2
    {
        //
        // Summary:
        //     [COM method; PreserveSig] Performs actions on a shortcut menu object,
        //     based on the shortcut menu message, idCmd.
        //
        // Parameters:
        //   uMsg:
        //     Type: UINT Message identifier. See the following Remarks section for details.
        //
        //   wParam:
        //     Type: WPARAM Additional message-specific information.
        //
        //   lParam:
        //     Type: LPARAM Additional message-specific information.
        //
        //   plResult:
        //     Type: LRESULT Secondary result code of the message being processed..
        //
        // Returns:
        //     Type: HRESULT If this method succeeds, it returns S_OK. Otherwise, it returns
        //     an HRESULT error code.
        [PreserveSig]
        int HandleMenuMsg2(uint uMsg, uint wParam, uint lParam, IntPtr plResult);
    }
    [Guid("000214F4-0000-0000-c000-000000000046")]
    public interface IContextMenu2 : IContextMenu
    {
        //
        // Summary:
        //     [COM method; PreserveSig] Called by the owner of the menu that contains the
        //     handler object when the owner receives any of the following menu messages:
        //     WM_INITMENUPOPUP, WM_MEASUREITEM, or WM_DRAWITEM.
        //
        // Parameters:
        //   uMsg:
        //     Type: UINT The menu message. This parameter can be one of the menu messages
        //     listed in the Remarks section of IContextMenu3::HandleMenuMsg2.
        //
        //   wParam:
        //     Type: WPARAM Additional message-specific information.
        //
        //   lParam:
        //     Type: LPARAM Additional message-specific information.
        //
        // Returns:
        //     Type: HRESULT Returns NOERROR if successful. Returns an OLE-defined error
        //     value otherwise.
        [PreserveSig]
        int HandleMenuMsg(uint uMsg, uint wParam, uint lParam);
    }
    /// <summary>
    /// The method order is the COM vtable order after IUnknown, so reordering or inserting a method
    /// makes calls land in the wrong slot. Because of PreserveSig, the HRESULT comes back as an int
    /// instead of an exception, and a negative value means failure.
    /// </summary>
    [ComImport]
    [Guid("000214E4-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IContextMenu : IUnknown
    {
        //
        // Summary:
        //     [COM method; PreserveSig] Adds commands to a shortcut menu.
        //
        // Parameters:
        //   hmenu:
        //     Type: HMENU Handle to the shortcut menu. The handler can add items to this
        //     menu.
        //
        //   indexMenu:
        //     Type: UINT Zero-based position at which to insert the first new menu item.
        //
        //   idCmdFirst:
        //     Type: UINT Minimum value that the handler can specify for a menu item identifier.
        //
        //   idCmdLast:
        //     Type: UINT Maximum value that the handler can specify for a menu item identifier.
        //
        //   uFlags:
        //     Type: UINT Context-specific flags. The HIWORD of this parameter can contain
        //     one or more of the following values: Value Meaning CMF_CANRENAME If set,
        //     a verb can use this menu item to rename the item specified for the shortcut
        //     menu. For example, on folders, the Rename command carries this flag. On
        //     items that have a value already assigned for this flag, or on items where
        //     renaming, such as copies, would make no sense, the handler avoids setting
        //     this flag. CMF_DEFAULTONLY If set, the user has invoked a default action,
        //     such as double-clicking. The handler that returns successfully does not
        //     add any items to the shortcut menu. A handler may take some other appropriate
        //     action. CMF_DISABLEDVERBS If set, only allow the addition of commands that
        //     are flagged by CMDSTR_VIEWFLAG. This is usually because a special menu,
        //     such as the thumbnail view mode of a common dialog, is being shown. CMF_ITEMMENU
        //     Set when the context menu that the verb is to be added onto is not the standard
        //     right-click context menu, but a context menu that is being displayed for
        //     a verb that uses HasMenu and MenuText to get its own context menu. CMF_NOHANDLERVERBS
        //     If set, the caller is requesting that no verbs provided by a drag-and-drop
        //     handler be included in the context menu. CMF_NOVERBS If set, the caller
        //     is requesting that no verbs provided by the context menu providers for the
        //     item be added to the context menu. CMF_OPTIMIZEFORINVOKE If set, a menu
        //     extension should delay its initialization as much as possible in anticipation
        //     of a call to IContextMenu::InvokeCommand as a result of a user action on
        //     the context menu. CMF_RESERVED Value representing all the reserved bits
        //     CMF_EXTENDEDVERBS If set, the context menu handler can add special commands
        //     to the shell context menu that can only be accessed when the user holds
        //     down the SHIFT key while displaying the shell context menu by right-clicking.
        //     This flag provides a method to expose a more extensive shell context menu
        //     without alienating users by cluttering up the standard context menu, which
        //     sees the most use, and still enabling powerful users to access additional
        //     menu items from the shell's context menu using this flag. CMF_EXTENDEDVERBS
        //     does nothing unless it is specified with CMF_NORMAL, which is the default
        //     value of uFlags. Control key handling Different context menu handlers respond
        //     to the control key in different ways. These techniques are all outside the
        //     domain of the Shell SDK and this document. However, there are a few general
        //     techniques that handlers observe regarding the disposition of their menu
        //     items when the control key is down. Note that the decision to implement
        //     the use of the control key is up to the individual handler author, so the
        //     results may vary greatly. Possible results include just leaving the handler-supplied
        //     menu items unchanged, and completely changing the standard verbs and modifiers
        //     for an object in a handler, such as the command handling offered by a CLSID\{...}\shell
        //     class when pressing the down control key.
        //
        // Returns:
        //     Type: HRESULT If successful, returns an HRESULT value that has its severity
        //     value set to SEVERITY_SUCCESS and its code value set to the offset of the
        //     largest command identifier that was assigned, plus one. For example, suppose
        //     idCmdFirst is set to 5 and you add three items to the menu with command
        //     identifier values of 5, 7, and 8. The return value should be MAKE_HRESULT(SEVERITY_SUCCESS,
        //     0, (8 - 5 + 1)). If this method fails, it returns E_FAIL.
        [PreserveSig]
        int QueryContextMenu(IntPtr hmenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, uint uFlags);
        //
        // Summary:
        //     [COM method; PreserveSig] This method is called when a user clicks a menu
        //     item to tell the handler owner to carry out the command.
        //
        // Parameters:
        //   lpici:
        //     Type: LPCMINVOKECOMMANDINFO Pointer to a CMINVOKECOMMANDINFO or CMINVOKECOMMANDINFOEX
        //     (discussed in a following section)_ structure containing information about
        //     the command.
        //
        // Returns:
        //     Type: HRESULT Returns NOERROR on success or an OLE-defined error value otherwise.
        [PreserveSig]
        int InvokeCommand(ref CMINVOKECOMMANDINFO lpici);
        //
        // Summary:
        //     [COM method; PreserveSig] Retrieves information about a shortcut menu command,
        //     including the help string and the language-independent, or canonical, name
        //     for the command.
        //
        // Parameters:
        //   idCmd:
        //     Type: UINT_PTR Menu command identifier offset.
        //
        //   uType:
        //     Type: UINT Flags specifying the information to retrieve. This parameter
        //     can be one of the following values: Value Meaning GCS_HELPTEXTA Sets the
        //     help text to an ANSI string. GCS_HELPTEXTW Sets the help text to a Unicode
        //     string. GCS_VALIDATEA Returns S_OK if the specified item exists or S_FALSE
        //     if it does not. No help text is set. GCS_VALIDATEW Returns S_OK if the specified
        //     item exists or S_FALSE if it does not. No help text is set. GCS_VERBA Sets
        //     the language-independent, or canonical, name for the menu item as an ANSI
        //     string. GCS_VERBW Sets the language-independent, or canonical, name for
        //     the menu item as a Unicode string.
        //
        //   pwReserved:
        //     Type: UINT Reserved. Must be NULL.
        //
        //   pszName:
        //     Type: LPSTR Address of the buffer to receive the null-terminated string
        //     being retrieved.
        //
        //   cchMax:
        //     Type: UINT Size of the buffer, in characters, to receive the null-terminated
        //     string.
        //
        // Returns:
        //     Type: HRESULT Handlers of version 5.80 or later can return NOERROR on success
        //     or E_FAIL for failure. All handlers including those of older versions can
        //     return an OLE-defined HRESULT error value, including E_INVALIDARG if the
        //     offset specified in idCmd is beyond the range of menu identifiers added
        //     by the client application. See the Remarks section for more information.
        //     If this method fails or returns an unsupported value, Explorer ignores the
        //     return value. Note Handlers can return S_FALSE from GetCommandString to
        //     specify that they do not support the callflag passed.
        [PreserveSig]
        int GetCommandString(UIntPtr idCmd, uint uType, uint pwReserved, ref string pszName, uint cchMax);
    }
    /// <summary>
    /// These values are passed unchanged as nShow, so they must be valid ShowWindow codes: 1 shows
    /// and activates, 4 shows without activating, 6 minimizes, and 0 hides.
    /// </summary>
    public enum AK_ApplicationState
    {
        //show item & focus at the same time
        ShowApplication     = 1,

        //show without focus
        NotFocus            = 4,

        //SW_MINIMIZE
        Minimized           = 6,

        //Invisible
        HideInterface       = 0
    }
    /// <summary>
    /// Each value is ORed with CMF_CANRENAME and passed as the QueryContextMenu flags. The shell
    /// therefore reads it as a set of CMF bits, not as a single choice; 0xA, for example, is 0x8
    /// and 0x2 together. A new value has to be a bit combination the shell understands.
    /// </summary>
    public enum AK_ContextMenuItems
    {
        //Show Regular Item
        AllItem = 0x0,
        //Show Open Run && Show Send && Show Cut-Copy-Short-Del && Show Pro
        Open_Run_Send_Cut_Copy_Short_Del_Pro = 0x1,
        //Show Open Run && Show Send && Show Cut-Copy-Short-Del
        //Startmenu_Item/Hide Pro
        Open_Run_PinToStartMenu = 0x2,
        //Show Open Run
        Open_Run = 0x3,
        //Show Open Run && Show Cut-Copy-Short-Del && Show Pro
        Open_Run_Cut_Copy_Short_Del_Pro = 0x5,
        //Open_Run && Show Send && Startmenu_Item/Hide Pro
        Open_Run_Send_PinToStartMenu = 0x6,
        //Show Cut-Copy-Short-Del && Show Pro
        Cut_Copy_Short_Del_Pro = 0x8,
        //Show Cut-Copy-Short-Del
        _Cut_Copy_Short_Del_Pro = 0x9,
        //No Item
        Void = 0xA,
        //Format Drive C:\ as an Example
        FormatDrive = 0xB
    }
    /// <summary>
    /// The method order matches the COM vtable after IUnknown and must not change. Every PIDL
    /// returned by Next is allocated by the shell and must be freed by the caller.
    /// </summary>
    [Guid("000214F2-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    internal interface IEnumIDList
    {
        //
        // Summary:
        //     [COM method; PreserveSig] Retrieves the specified number of item identifiers
        //     in the enumeration sequence and advances the current position by the number
        //     of items retrieved
        //
        // Parameters:
        //   celt:
        //     Type: ULONG Number of elements in rgelt.
        //
        //   rgelt:
        //     Type: PITEMID_CHILD* When this method returns, contains a pointer to an
        //     array of PIDLs (item identifier lists). The array is allocated by the caller
        //     and freed when it is no longer needed. Each individual PIDL returned by
        //     this method must also be freed by using the Shell's allocator.
        //
        //   pceltFetched:
        //     Type: ULONG* When this method returns, contains the number of actually returned
        //     elements in rgelt. If this parameter is NULL, only one element can be requested.
        //     This value can be less than the number of elements requested but the error
        //     code will only be S_OK if the number is the same
        //
        // Returns:
        //     Type: HRESULT S_OK if celt elements were returned. S_FALSE if the number
        //     of elements returned is less than celt
        [PreserveSig]
        int Next(int count, ref IntPtr idList, out uint fetched);
        //
        // Summary:
        //     [COM method; PreserveSig] Skips over the specified number of elements in
        //     the enumeration sequence.
        //
        // Parameters:
        //   celt:
        //     Type: ULONG The number of elements to skip.
        //
        // Returns:
        //     Type: HRESULT S_OK if the number of elements skipped is equal to celt. S_FALSE
        //     if the number skipped is less than celt.
        [PreserveSig]
        int Skip(int count);
        //
        // Summary:
        //     [COM method; PreserveSig] Resets the enumeration sequence to the beginning.
        //
        // Returns:
        //     Type: HRESULT This method returns S_OK on success and an HRESULT error code
        //     otherwise. See the Remarks section.
        [PreserveSig]
        int Reset();
        //
        // Summary:
        //     [COM method; PreserveSig] Creates a new item enumeration object with the
        //     same contents and state as the current one.
        //
        // Parameters:
        //   ppenum:
        //     Type: IEnumIDList** The new enumerator object.
        //
        // Returns:
        //     Type: HRESULT This method returns S_OK on success and an HRESULT error code
        //     otherwise. See the Remarks section.
        [PreserveSig]
        int Clone(ref IEnumIDList list);
    }
    /// <summary>
    /// Field order and types mirror the native structure. cbSize must be set before the call, and
    /// while fMask stays 0 the hotkey and icon members are ignored.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct CMINVOKECOMMANDINFO
    {
        //
        // Summary:
        //     [in] Type: DWORD Size of this structure, in bytes. This member must be initialized
        //     before the structure is used.
        internal uint cbSize;
        //
        // Summary:
        //     [in] Type: DWORD Flags that indicate if the caller provides extra information
        //     or expects Unicode strings. This member can be one or more of the CMIC masks
        //     listed in the Remarks section.
        internal uint fMask;
        //
        // Summary:
        //     [in] Type: HWND Handle of the window that owns the shortcut menu.
        internal IntPtr hwnd;
        //
        // Summary:
        //     [in] Type: LPCSTR Shortcut menu command's language-independent name as
        //     a string or an offset to the command identifier.
        internal IntPtr lpVerb;
        //
        // Summary:
        //     [in] Type: LPCSTR Optional parameters as a string.
        internal IntPtr lpParameters;
        //
        // Summary:
        //     [in] Type: LPCSTR Name of the working directory as a string.
        internal IntPtr lpDirectory;
        //
        // Summary:
        //     [in] Type: Type: int Flags for the call to ShellExecuteEx. These are the same
        //     as the nShow parameter of that function (see the SDK).
        internal int nShow;
        //
        // Summary:
        //     [in] Type: DWORD Keyboard shortcut for the context menu item, if it does
        //     not already have one. For more information, see the SDK.
        internal uint dwHotKey;
        //
        // Summary:
        //     [in] Type: HANDLE Icon for the context menu item. For more information, see
        //     the SDK.
        internal IntPtr hIcon;
    }
}//End namespace

namespace Calletro.Valleno.DLL.ValvoTo.LanteVel
{
    /// <summary>
    /// Shows the shell's own context menu for existing files and folders and runs the command the
    /// user picks.
    /// </summary>
    public class LanteVel
    {
        #region Context Menu

        /// -------------------------------------------------------------------------
        /// <summary>
        /// Displays the Context Menu contents of one or more files and folders,
        /// allowing selection (validity is checked in the function).
        /// </summary>
        /// <param name="hwnd"> Accepted handle from WndProc </param>
        /// <param name="myFilesPath"> Contain files and folders path</param>
        /// <param name="intX"> Input x position </param>
        /// <param name="intY"> Input Y position </param>
        /// <param name="icm3"> icontextMenu item </param>
        /// -------------------------------------------------------------------------        
        public static bool AK_ShowContextMenu(IntPtr hwnd, string[] myFilesPath, int intX, int intY, ref IContextMenu3 icm3, AK_ContextMenuItems ak_ContextMenuItems, AK_ApplicationState ak_ApplicationState)
        {
            // When the signature check fails, nothing is shown and false is returned before any
            // shell object is created.
            if (!AK_Signature.IsSuccessSignature)
                return false;
            
            // Any exception, including a COM failure or a failed cast, ends in false.
            try
            {
                // Null or empty input returns false before any shell object is created.
                if (myFilesPath == null || myFilesPath.Length == 0) return false;
                //[A] Declare some basic variables    
                IShellFolder psiFolder = null;

                //[B] Create lists of PIDL’s for files.
                IntPtr[] pIDLList = CreatePIDLList(hwnd, myFilesPath, ref psiFolder);
                // looking at the items to find out where we want to show menu.
                if (pIDLList.GetUpperBound(0) < 0) return false;

                //[C] Create popup menu
                int rgfOut;
                // GetUIObjectOf creates one object for all PIDLs at once, and the count passed is
                // GetUpperBound(0) + 1, the array length. The PIDLs are relative to their own
                // parents, but psiFolder only holds the parent of the last accepted path, so the
                // selection is described correctly only when all paths share one folder.
                IUnknown pcmunk = null;
                // This GUID is the same one as the Guid attribute on IContextMenu; REFIID turns it
                // into the 16-byte layout the native call expects.
                REFIID IID_ContextMenu = new REFIID("000214E4-0000-0000-c000-000000000046");
                // Finding the context menu
                psiFolder.GetUIObjectOf(hwnd, pIDLList.GetUpperBound(0) + 1, ref pIDLList[0], ref IID_ContextMenu, out rgfOut, ref pcmunk);
                // An object that does not support IContextMenu3 makes this cast throw, and the
                // catch turns that into false. The reference is left in the caller's variable
                // after return.
                icm3 = (IContextMenu3)pcmunk;
                if (icm3 != null)
                {
                    // The menu is not attached to any window, so it must be destroyed explicitly
                    // further down.
                    IntPtr iPopupMenu = JGDLL.CreatePopupMenu();

                    // The handler adds identifiers in the range 1..32767. The ushort cast keeps
                    // only the low 16 bits of the flags; for Open_Run (3) the value is 3 | 16 =
                    // 19.
                    icm3.QueryContextMenu(iPopupMenu, 0, JConst.MIN_SHELL_ID, JConst.MAX_SHELL_ID, (ushort)((int)ak_ContextMenuItems | JConst.CMF_CANRENAME));

                    RECT myRect;
                    // With TPM_RETURNCMD the call returns the chosen identifier instead of sending
                    // WM_COMMAND. It returns 0 when the user cancels or the call fails.
                    int iCmd = JGDLL.TrackPopupMenu(iPopupMenu, JConst.TPM_LEFTALIGN | JConst.TPM_RETURNCMD, intX, intY, 0, hwnd, out myRect);

                    // Zero means there is no command to run, but the menu is still destroyed
                    // below.
                    if (iCmd != 0)
                    {
                        // Inovke the command
                        CMINVOKECOMMANDINFO cmi = new CMINVOKECOMMANDINFO();
                        // cbSize must hold the marshalled size, because the handler uses it to
                        // tell which structure version it received.
                        cmi.cbSize = (uint)Marshal.SizeOf(cmi);
                        cmi.hwnd = hwnd;
                        // A value whose high word is zero tells the handler that lpVerb is a
                        // command offset, not a string pointer. The offset is relative to
                        // idCmdFirst, so identifier 5 gives 5 - 1 = 4, and the 0xFFFF mask keeps
                        // it in the low word.
                        cmi.lpVerb = (IntPtr)(0xFFFF & (iCmd - JConst.MIN_SHELL_ID));
                        cmi.lpParameters = IntPtr.Zero;
                        cmi.lpDirectory = IntPtr.Zero;
                        // The enum value becomes the ShowWindow code for whatever the command
                        // launches.
                        cmi.nShow = (int)ak_ApplicationState;

                        icm3.InvokeCommand(ref cmi);
                    }
                    // This runs whether or not a command was chosen, so every menu created above
                    // is destroyed here.
                    JGDLL.DestroyMenu(iPopupMenu);
                }
                // Each child PIDL came from ParseDisplayName and is owned here, and the COM task
                // allocator frees it. They are released only after the handler created from them
                // has finished its work.
                foreach (IntPtr pIDL in pIDLList) Marshal.FreeCoTaskMem(pIDL);
                // True means the menu was shown, not that a command was chosen or succeeded.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }            
        }//End AK_ShowContextMenu      

        /// <summary>
        /// Builds one child PIDL per existing path, relative to that path's parent folder, and
        /// leaves ParentFolder bound to the parent of the last accepted path. A path that is
        /// neither a file nor a directory, or whose parsing throws, is skipped, so the result can
        /// be shorter than the input or empty. The caller owns the returned PIDLs and frees them
        /// with Marshal.FreeCoTaskMem.
        /// </summary>
        private static IntPtr[] CreatePIDLList(IntPtr hwnd, string[] myFilesPath, ref IShellFolder ParentFolder)
        {
            System.IO.DirectoryInfo myDirectory;
            System.IO.FileInfo myFile;
            int pch_Irrelevant = 0, attributes = 0;
            int i;
            IntPtr ptrPIDLParentFolder;
            IntPtr ptrPIDLFolder;
            IntPtr[] ptrPIDLList = new IntPtr[0];
            // The GUID for IShellFolder. See Documentation.
            REFIID IID_ShellFolder = new REFIID("000214E6-0000-0000-c000-000000000046");
            string filePath = "";
            string filePathRoot = "";
            string myCurrentFileName = "";
            for (i = 0; i <= myFilesPath.GetUpperBound(0); i++)
            {
                // The try wraps each path separately, so one failing item only drops that item.
                try
                {
                    filePath = myFilesPath[i];

                    // The file check comes first. A path naming a directory reports Exists as
                    // false through FileInfo and falls through to the directory check.
                    myFile = new System.IO.FileInfo(filePath);

                    //check if the original path is for a file
                    if (myFile.Exists)
                    {
                        filePathRoot = myFile.DirectoryName;
                        myCurrentFileName = myFile.Name;

                    }
                    else
                    {
                        myDirectory = new System.IO.DirectoryInfo(filePath);
                        //check if the original path is for a directory
                        if (myDirectory.Exists)
                        {
                            try
                            {
                                // The name is set before Parent is read. For a drive root such as
                                // "C:\", Parent is null and the access throws, so the catch keeps
                                // the name but leaves the root empty.
                                myCurrentFileName = myDirectory.Name;
                                filePathRoot = myDirectory.Parent.FullName;
                            }
                            catch
                            {
                                filePathRoot = "";
                            }
                        }
                        //else(original path is not for a directory or file)
                        else continue;
                    }

                    //[A] Get IShellFolder interface of Desktop (root of shell namespace).
                    IShellFolder myShellFolder = null;
                    // A fresh desktop folder object is fetched for every path.
                    JGDLL.SHGetDesktopFolder(ref myShellFolder);

                    //[B] Get IShellFolder interface of parent of the file/dirs.
                    //Parse the display name to get a PIDL for the folder.
                    pch_Irrelevant = 1;
                    // The attributes argument is in/out: on input it selects which attributes to
                    // query. It is reset to 0 before each call because the previous call may have
                    // overwritten it.
                    attributes = 0;
                    ptrPIDLParentFolder = IntPtr.Zero;
                    // Parsing the full parent path from the desktop gives an absolute PIDL, which
                    // is used only to bind to the parent folder.
                    myShellFolder.ParseDisplayName(hwnd, IntPtr.Zero, filePathRoot, ref pch_Irrelevant, ref ptrPIDLParentFolder, ref attributes);


                    // Now bind the PIDL to an IShellFolder interface object
                    ParentFolder = null;
                    // ParentFolder is replaced on every pass, so after the loop it is the parent
                    // of the last accepted path.
                    myShellFolder.BindToObject(ptrPIDLParentFolder, System.IntPtr.Zero, ref IID_ShellFolder, ref ParentFolder);
                    // The absolute PIDL is not used after binding, so it is freed at once.
                    Marshal.FreeCoTaskMem(ptrPIDLParentFolder);

                    //[C] Get PIDL of the folder.
                    //Parse the path/folder name to get relative PIDL.
                    pch_Irrelevant = 1;
                    attributes = 0;
                    ptrPIDLFolder = IntPtr.Zero;
                    // Parsing only the item name inside its parent gives a child PIDL, which is
                    // the form GetUIObjectOf expects for items of that folder.
                    ParentFolder.ParseDisplayName(hwnd, IntPtr.Zero, myCurrentFileName, ref pch_Irrelevant, ref ptrPIDLFolder, ref attributes);

                    // From here on the list owns the child PIDL.
                    AddItemToPIDLList(ref ptrPIDLList, ptrPIDLFolder);
                }
                catch
                    (Exception ex)
                {
                }
            }
            // An empty array comes back when no path was accepted, and the caller checks for it
            // with GetUpperBound(0) < 0.
            return ptrPIDLList;
        }

        /// <summary>
        /// Appends one PIDL by building a new array one element longer. Each call copies the whole
        /// list twice, so n paths cost O(n²) copies; for example, a list of 2 becomes length 3 with
        /// the new item at index 2.
        /// </summary>
        private static void AddItemToPIDLList(ref IntPtr[] ipList, IntPtr ipNew)
        {
            // GetUpperBound(0) is -1 only for an empty array.
            if (ipList.GetUpperBound(0) == -1)
            {
                ipList = new IntPtr[1];
                ipList[0] = ipNew;

                return;
            }
            int i;
            int t = ipList.GetUpperBound(0) + 1;
            IntPtr[] oldList = new IntPtr[t];
            for (i = 0; i < t; i++)
            {
                oldList[i] = ipList[i];
            }

            ipList = new IntPtr[t + 1];
            // The loop stops at the old length, so afterwards i is the last index, and the new
            // item goes there.
            for (i = 0; i < ipList.GetUpperBound(0); i++)
            {
                ipList[i] = oldList[i];
            }
            ipList[i] = ipNew;

        }

        
        #endregion        
    }//End class LanteVel
}//End namespace
