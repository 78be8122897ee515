using System;

namespace Calletro.Valleno.DLL
{
    public class AK_TextAnalyze
    {
        /// <summary>
        /// لاستخراج جزء من نص عن طريق تبيان بداية ونهاية مكان هذا الجزء 
        /// </summary>
        /// <param name="T">النص المصدري</param>
        /// <param name="StartIndex">بداية موقع الجزء المطلوب</param>
        /// <param name="EndIndex">نهاية موقع الجزء المطلوب</param>
        public static string Get_FromText(string T, int StartIndex, int EndIndex)
        {
            string R = "";
            // EndIndex is exclusive: ("hello", 1, 3) gives "el". Equal or reversed indexes give
            // "", and an EndIndex past the text length throws.
            for (int i = StartIndex; i < EndIndex; i++) R += T[i];
            return R;
        }

        /// <summary>
        /// لحذف أول وآخر حرف من النص
        /// </summary>
        public static string RemoveFristAndLastChar(string MyText)
        {
            // Texts of length 0 or 1 come back unchanged; "abcd" gives "bc".
            if (MyText.Length < 2)
                return MyText;
            else if (MyText.Length == 2) return "";
            else
            {
                string MyNewText = "";
                for (int i = 1; i < MyText.Length - 1; i++) MyNewText += MyText[i];
                return MyNewText;
            }
        }
        /// <summary>
        /// لإستخراج أماكن تواجد رمز معين في نص معين 
        /// </summary>
        /// <param name="Text">النص</param>
        /// <param name="SearchSphere">الرمز المطلوب البحث عنه</param>
        public static int[] Get_IndexSOfChar(string Text, char SearchSphere)
        {
            // The array is sized by a first counting pass, so Z never passes its length; "banana"
            // with 'a' gives {1, 3, 5}.
            int[] R = new int[Get_NumberOfChar(Text, SearchSphere)];
            int Z = 0;
            for (int i = 0; i < Text.Length; i++)
                if (Text[i] == SearchSphere)
                {
                    R[Z] = i;
                    Z++;
                }
            return R;
        }

        /// <summary>
        /// لمعرفة عدد تواجد رمز معين في نص معين 
        /// </summary>
        /// <param name="Text">النص</param>
        /// <param name="SearchSphere">الرمز الذي يبحث عنه</param>
        public static int Get_NumberOfChar(string Text, char SearchSphere)
        {
            int R = 0;
            for (int i = 0; i < Text.Length; i++)
                if (Text[i] == SearchSphere) R++;
            return R;
        }

        /// <summary>
        ///لمعرفة إن كان النص الأصلي مكون فقط من حرف أو أكثر من واحد متكرر ( مثل : zzzzzzzzz )  
        /// </summary>
        /// <param name="MyText">النص</param>
        /// <param name="RepeatingChar">الحرف</param>
        private static bool Is_AllCharCorresponding(string MyText, char RepeatingChar)
        {
            MyText = MyText.Replace(" ", "");
            string Val = "";
            // Spaces are removed first, so "z zz" matches 'z'; an empty or all-space text gives an
            // empty Val and returns true.
            for (int i = 0; i < MyText.Length; i++) Val += RepeatingChar;
            if (Val == MyText) return true;
            else return false;
        }
    }
}
