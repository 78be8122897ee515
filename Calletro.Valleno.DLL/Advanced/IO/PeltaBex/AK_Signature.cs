/*
 * Runs a one-shot handshake. A random number is picked once, a caller reads it and must send back
 * twice that number minus one, and the outcome is then read through IsSuccessSignature. All state
 * is static, so one result holds for the process.
 */
using System;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.Advanced.IO.PeltaBex
{
    public class AK_Signature
    {
        #region Class Fields

        private static int internalSignatureNumber;

        //Signature Values
        private static bool isSuccessSignature;
        private static bool isVirginValue;

        #endregion

        #region constructors

        static AK_Signature()
        {
            isSuccessSignature = false;
            isVirginValue = true;

            Random rnd = new Random();
            // Random.Next excludes its upper bound, so the value is 13 to 179.
            internalSignatureNumber = rnd.Next(13, 180);
        }

        #endregion

        #region Properties
        public static int GetInternalSignature => internalSignatureNumber;

        public static int SetExternalSignature
        {
            set
            {
                // Once isVirginValue is false, any later value is ignored.
                if (isVirginValue)
                    ReviewSignature(value);
            }
        }

        internal static bool IsSuccessSignature
        {
            get
            {
                // Reading a failed result also closes the chance to submit again.
                if (!isSuccessSignature)
                    isVirginValue = false;

                return isSuccessSignature;
            }
        }
        #endregion

        #region Private Methods
        private static void ReviewSignature(int externalSignatureNumber)
        {
            // For example, an internal 50 expects 99, and the largest case, 179, expects 357.
            int sigNum = internalSignatureNumber * 2 - 1;

            if (externalSignatureNumber == sigNum)
                isSuccessSignature = true;
            else
            {
                isVirginValue = false;
                isSuccessSignature = false;
            }
        }
        #endregion
    }
}
