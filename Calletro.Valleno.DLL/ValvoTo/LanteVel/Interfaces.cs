/*
 * Declares managed views of the COM IUnknown and IShellFolder interfaces and the STRRET type
 * codes, so shell folder calls can go through runtime callable wrappers. GetDisplayNameOf fills a
 * STRRET whose uType, compared with STRRETFlags, tells which union member holds the name.
 */
using System;
using System.Runtime.InteropServices;

namespace Calletro.Valleno.DLL.ValvoTo.LanteVel
{
    /// <summary>
    /// The Guid must equal the interface's IID, because the runtime uses it when casting a COM
    /// object to this type.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("00000000-0000-0000-c000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUnknown
    {
        [PreserveSig]
        IntPtr QueryInterface([In] REFIID riid, [In, Out] ref IntPtr pVoid);

        [PreserveSig]
        UInt32 AddRef();

        [PreserveSig]
        UInt32 Release();
    }

    /// <summary>
    /// With InterfaceIsIUnknown, the methods map to vtable slots in declaration order after the
    /// IUnknown slots, so reordering, adding or removing a member sends every later call to the
    /// wrong native method.
    /// </summary>
    [ComImport]
    [Guid("000214E6-0000-0000-c000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IShellFolder
    {
        /// <summary>
        /// PreserveSig hands back the HRESULT as an Int32 instead of throwing, so callers must test
        /// for negative values.
        /// </summary>
        [PreserveSig]
        Int32 ParseDisplayName(IntPtr hWnd, IntPtr bindingContext, [MarshalAs(UnmanagedType.LPWStr)]string OLEString, ref Int32 chEaten, ref IntPtr idList, ref Int32 attributes);

        [PreserveSig]
        Int32 EnumObjects(IntPtr hWnd, Int32 flags, ref IEnumIDList enumList);

        [PreserveSig]
        Int32 BindToObject(IntPtr idList, IntPtr bindingContext, ref REFIID refiid, ref IShellFolder folder);

        [PreserveSig]
        Int32 BindToStorage(ref IntPtr idList, IntPtr bindingContext, ref REFIID riid, IntPtr pVoid);

        [PreserveSig]
        Int32 CompareIDs(Int32 lparam, IntPtr idList1, IntPtr idList2);

        [PreserveSig]
        Int32 CreateViewObject(IntPtr hWnd, REFIID riid, IntPtr pVoid);

        [PreserveSig]
        Int32 GetAttributesOf(Int32 count, ref IntPtr idList, out UInt32 attributes);

        [PreserveSig]
        Int32 GetUIObjectOf(IntPtr hWnd, Int32 count, ref IntPtr idList, ref REFIID riid, out Int32 arrayInOut, ref IUnknown iUnknown);

        [PreserveSig]
        Int32 GetDisplayNameOf(IntPtr idList, Int32 flags, ref STRRET strRet);

        [PreserveSig]
        Int32 SetNameOf(IntPtr hWnd, ref IntPtr idList, IntPtr pOLEString, Int32 flags, ref IntPtr pItemIDList);
    }

    [Flags]
    internal enum STRRETFlags
    {
        /// <summary>
        /// Zero means pOleStr points to a wide string; since it is zero, HasFlag is always true for
        /// it, so compare uType directly.
        /// </summary>
        STRRET_WSTR = 0,
        STRRET_OFFSET = 0x00000001,
        STRRET_CSTR = 0x00000002
    }
}
