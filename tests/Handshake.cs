/*
 * Sets each of the three library signatures to its internal value times two minus one. Make is
 * empty; calling it only makes sure this static constructor has run.
 */
namespace Calletro.Valleno.Tests
{
    /// <summary>The tests' own AK_Signature handshake, made once before any gated call.</summary>
    static class Handshake
    {
        static Handshake()
        {
            DLL.ValvoTo.AK_Signature.SetExternalSignature = DLL.ValvoTo.AK_Signature.GetInternalSignature * 2 - 1;
            DLL.Advanced.IO.PeltaBex.AK_Signature.SetExternalSignature = DLL.Advanced.IO.PeltaBex.AK_Signature.GetInternalSignature * 2 - 1;
            DLL.AK_Skins.AK_Signature.SetExternalSignature = DLL.AK_Skins.AK_Signature.GetInternalSignature * 2 - 1;
        }

        internal static void Make() { }
    }
}
