using System;

namespace Calletro.Valleno.DLL
{
    public class AK_GetFromSmallerToBigger : InitializeField
    {
        // Get_FromSmallerP_ToBiggerP
        public String[] Get_FromSmallerP_ToBiggerP(String MyText)
        {
            // Rows come back ordered by closing parenthesis, so inner groups precede the groups
            // that enclose them.
            int[,] ResultLocations = Get_FromSmallerToBigger_PLocation(MyText);
            String[] GetS = new String[ResultLocations.GetLength(0)];
            for (int i = 0; i < ResultLocations.GetLength(0); i++)
            {
                GetS[i] = AK_TextAnalyze.Get_FromText(MyText, ResultLocations[i, 0], ResultLocations[i, 1] + 1);
            }
            return GetS;
        }


        /// <summary>
        /// Pairs each right parenthesis with the nearest unused left one before it, returning rows
        /// of {left index, right index}; for "(a(b)c)" this gives {2,4} then {0,6}.
        /// </summary>
        public int[,] Get_FromSmallerToBigger_PLocation(String Text)
        {
            int NumberOfL = AK_TextAnalyze.Get_NumberOfChar(Text, InitializeField.C_LeftParentheses);
            int NumberOfR = AK_TextAnalyze.Get_NumberOfChar(Text, InitializeField.C_RightParentheses);
            int[] IndexLeftPS = AK_TextAnalyze.Get_IndexSOfChar(Text, InitializeField.C_LeftParentheses);
            int[] IndexRightPS = AK_TextAnalyze.Get_IndexSOfChar(Text, InitializeField.C_RightParentheses);

            bool[] BoolLeftPS = new bool[IndexLeftPS.Length];
            for (int l = 0; l < BoolLeftPS.Length; l++)
                BoolLeftPS[l] = false;

            // One row per right parenthesis; a right parenthesis with no free left one before it
            // leaves its row at {0,0}.
            int[,] ReturnIndex = new int[NumberOfR, 2];

            for (int r = 0; r < IndexRightPS.Length; r++)
            {
                // Scanning left parentheses from last to first finds the closest opener first,
                // giving stack-like nesting.
                for (int l = IndexLeftPS.Length - 1; l >= 0; l--)
                {
                    if (BoolLeftPS[l] == false && IndexRightPS[r] > IndexLeftPS[l])
                    {
                        // Marking the left parenthesis used stops a later right parenthesis from
                        // claiming it again.
                        BoolLeftPS[l] = true;
                        ReturnIndex[r, 0] = IndexLeftPS[l];
                        ReturnIndex[r, 1] = IndexRightPS[r];
                        break;
                    }
                }
            }

            return ReturnIndex;
        }

    }
}
