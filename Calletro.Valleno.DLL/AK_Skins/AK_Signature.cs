/*
 * Gates a feature behind a number exchange: a random number from 13 to 179 is drawn once per
 * process, a caller reads it and must write back twice that value minus one, and internal code
 * reads the outcome. A wrong value, or reading the outcome while it is still false, closes the
 * gate, so later writes are ignored.
 */
namespace Calletro.Valleno.DLL.AK_Skins
{
    using System;

    public class AK_Signature
    {
        private static int internalSignatureNumber;
        private static bool isSuccessSignature;
        private static bool isVirginValue;

        static AK_Signature()
        {
            isSuccessSignature = false;
            isVirginValue = true;

            Random random=new Random();

            // The upper bound of Next is exclusive, so the value lies in 13..179.
            internalSignatureNumber = random.Next(13, 180);
        }

        public static int GetInternalSignature
        {
            get  {  return internalSignatureNumber;   }
        }

        public static int SetExternalSignature
        {
            set
            {
                //Set it only once
                if (isVirginValue)
                ReviewSignature(value);
            }
        }

        internal static bool IsSuccessSignature
        {
            get
            {
                if (!isSuccessSignature)
                    isVirginValue = false;

                return isSuccessSignature;
            }
        }


        private static void ReviewSignature(int externalSignatureNumber)
        {
            // For example, an internal number of 50 expects 99.
            int otherSide = internalSignatureNumber * 2 - 1;

            if (externalSignatureNumber == otherSide)
                isSuccessSignature = true;
            else
            {
                isVirginValue = false;
                isSuccessSignature = false;
            }

        }
    }//End Class
}
