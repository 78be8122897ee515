/*
 * Declares sequential structs laid out field for field like their Win32 counterparts, so they can
 * be passed straight to native calls; STRRET receives names from IShellFolder.GetDisplayNameOf.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Calletro.Valleno.DLL.ValvoTo.LanteVel
{
    #region Interop Structs

    // uType, then one union of pOleStr, uOffset (its low 32 bits) and cStr[260]: Size holds the whole union on 32 and 64 bits.
    [StructLayout(LayoutKind.Sequential, Size = 272)]
    internal struct STRRET
    {
        public uint uType;
        /// <summary>
        /// Overlays the start of the union: read it as a string pointer only when uType is
        /// STRRET_WSTR, since otherwise the same bytes hold an offset or characters.
        /// </summary>
        public IntPtr pOleStr;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct POINT
    {
        public POINT(int x, int y) { this.X = x; this.Y = y; }

        public int X;
        public int Y;
    }

    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1306:FieldNamesMustBeginWithLowerCaseLetter", Justification = "This is a default Windows interface.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1307:AccessibleFieldsMustBeginWithUpperCaseLetter", Justification = "This is a default Windows interface.")]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct RECT
    {
        public RECT(int left, int top, int right, int bottom) { this.left = left; this.top = top; this.right = right; this.bottom = bottom; }

        /// <summary>
        /// The order left, top, right, bottom must match the native layout, or native code reads
        /// the wrong edges.
        /// </summary>
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    #endregion Interop Structs
}
