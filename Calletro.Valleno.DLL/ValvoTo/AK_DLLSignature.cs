/*
 * Runs a challenge-and-response check that the other library classes consult before doing any
 * work. The static constructor picks a random internal number, and the caller reads it from
 * GetInternalSignature and answers through SetExternalSignature. Only one answer is ever judged: a
 * wrong answer, or reading IsSuccessSignature before a correct one, shuts out all later answers.
 */
using System;

namespace Calletro.Valleno.DLL.ValvoTo
{
    public class AK_Signature
    {
        private static int internalSignatureNumber;
        private static bool isSuccessSignature;
        private static bool isVirginValue;

        static AK_Signature()
        {
            isSuccessSignature = false;
            isVirginValue = true;

            Random rnd = new Random();
            // Random.Next excludes its upper bound, so the number falls in 13 to 179.
            internalSignatureNumber = rnd.Next(13, 180);
        }
        public static int GetInternalSignature
        {
            get
            {
                return internalSignatureNumber;
            }
        }
        public static int SetExternalSignature
        {
            set
            {                
                if(isVirginValue)
                    ReviewSignature(value);
            }
        }

        internal static bool IsSuccessSignature
        {
            get
            {
                // Reading a false result also ends the one chance to answer.
                if (isSuccessSignature == false)
                    isVirginValue = false;                

                return isSuccessSignature;
            }
        }
        
        private static void ReviewSignature(int externalSignatureNumber)
        {
            // For example, an internal number of 50 expects an answer of 99.
            int validSignatureNumber = (internalSignatureNumber * 2) - 1;

            if (externalSignatureNumber == validSignatureNumber)
                isSuccessSignature = true;
            else
            {
                isVirginValue = false;
                isSuccessSignature = false;
            }
        }
    }
}
