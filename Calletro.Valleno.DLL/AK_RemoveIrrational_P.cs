/*
 * Strips doubled parentheses from a text in repeated passes. Each pass gets the position table
 * from AK_GetFromSmallerToBigger and looks for an adjacent row pair where the outer pair directly
 * wraps the inner one. It then drops the outer characters and starts over, stopping when a pass
 * finds nothing.
 */
using System;

namespace Calletro.Valleno.DLL
{
    public class AK_RemoveIrrational_P : IAK_RemoveIrrational_P
    {
        AK_GetFromSmallerToBigger ak_GetFromSmallerToBigger;
        public AK_RemoveIrrational_P()
        {
            ak_GetFromSmallerToBigger = new AK_GetFromSmallerToBigger();
        }
        string IAK_RemoveIrrational_P.Get_Without_IrrationalParentheses(string MyText)
        {
            while (Is_SuperfluousParenthesis(ref MyText)) ;
            return MyText;
        }
        private bool Is_SuperfluousParenthesis(ref string MyText)
        {
            int[,] PLocation = ak_GetFromSmallerToBigger.Get_FromSmallerToBigger_PLocation(MyText);
            int NumRows = PLocation.GetLength(0);
            for (int i = 0; i < NumRows; i++)
            {
                // The last row has no next row to compare with.
                if (NumRows - 1 > i)
                {
                    int X0_P1 = PLocation[i, 0] - PLocation[i + 1, 0];
                    int Y1_P2 = PLocation[i + 1, 1] - PLocation[i, 1];
                    // For "((a+b))", rows (1,5) then (0,6) give 1-0=1 and 6-5=1, so the outer pair
                    // is removed.
                    if (X0_P1 == 1 && Y1_P2 == 1)
                    {
                        string substring = AK_TextAnalyze.Get_FromText(MyText,
                            PLocation[i + 1, 0], PLocation[i + 1, 1] + 1);
                        string substrings_Without_P = AK_TextAnalyze.RemoveFristAndLastChar(substring);
                        // Replace rewrites every occurrence of the substring, not only this one.
                        MyText = MyText.Replace(substring, substrings_Without_P);
                        return true;
                    }
                }
            }
            return false;
        }
    }

    public interface IAK_RemoveIrrational_P
    {
        string Get_Without_IrrationalParentheses(string MyText);
    }
}
