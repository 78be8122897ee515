/*
 * Splits an expression into its top-level operands and the operator marks between them, and
 * records where each operand starts and ends. Get_LargeParenthesesSLocation first finds the
 * outermost balanced parenthesis pairs. Get_FieldsAndMarks then walks the text, cutting at marks
 * from CA_Arithmetic, and takes each outermost group in one step so that marks inside it never
 * split an operand. A mark from TypeElementMarks that starts an operand stays in it as a sign.
 */
using Calletro.Valleno.DLL;
using System.Linq;

namespace Calletro.Valleno.DLL
{
    class AK_GetFieldsAndMarks : InitializeField
    {
        /// <summary>
        /// The operands of Block at its top level (an outermost parenthesised group belongs to one operand),
        /// the index of the first and last char of each, and the operator marks between them...
        /// </summary>
        internal void Get_FieldsAndMarks(string Block, out string[] AllField, out int[,] AllFieldNumberPiont, out char[] AllFieldMark)
        {
            // Rows of [index of '(', index of its matching ')'] for the outermost pairs only.
            int[,] LargeParentheses = Get_LargeParenthesesSLocation(Block);
            int[] FieldStart = new int[0];
            string Field = "";
            AllField = new string[0];
            AllFieldMark = new char[0];
            for (int I = 0; I < Block.Length; I++)
            {
                // A mark counts as a sign only while no operand text has been gathered yet, so it
                // joins the operand that follows.
                bool IsSign = Field.Length == 0 && AK_Array.Compare(Block[I], TypeElementMarks);
                if (!IsSign && AK_Array.Compare(Block[I], CA_Arithmetic))
                {
                    // Two marks in a row leave Field empty, so no empty operand is stored, but the
                    // second mark is still recorded.
                    if (Field.Length > 0)
                        AllField = AllField.Append(Field).ToArray();
                    Field = "";
                    AllFieldMark = AK_Array.Append(AllFieldMark, new char[] { Block[I] });
                    continue;
                }
                // Recorded once per operand at its first char, which keeps FieldStart aligned with
                // AllField.
                if (Field.Length == 0)
                    FieldStart = AK_Array.Append(FieldStart, I);
                int FieldEnd = I;
                for (int Group = 0; Group < LargeParentheses.GetLength(0); Group++)
                    if (LargeParentheses[Group, 0] == I)
                        FieldEnd = LargeParentheses[Group, 1];
                Field += AK_TextAnalyze.Get_FromText(Block, I, FieldEnd + 1);
                I = FieldEnd;
            }
            if (Field.Length > 0)
                AllField = AllField.Append(Field).ToArray();
            AllFieldNumberPiont = new int[AllField.Length, 2];
            for (int I = 0; I < AllField.Length; I++)
            {
                AllFieldNumberPiont[I, 0] = FieldStart[I];
                // Operands are contiguous, so end = start + length - 1; an operand "(b*c)"
                // starting at 2 ends at 6.
                AllFieldNumberPiont[I, 1] = FieldStart[I] + AllField[I].Length - 1;
            }
        }

        int[,] Get_LargeParenthesesSLocation(string MyText)
        {
            int[] ExpressionCornerApending = new int[0];
            int[] ExpressionCornerClosing = new int[0];
            // Depth inside the current outermost group; a '(' is checked for a match only when it
            // is met at depth 0.
            int CheckCornerLeft = 0;
            bool CheckSchList = false;
            int ExpressionCornerCounters;
            for (ExpressionCornerCounters = 0; ExpressionCornerCounters < MyText.Length; ExpressionCornerCounters++)
            {
                if (MyText[ExpressionCornerCounters] == C_LeftParentheses)
                {
                    if (CheckCornerLeft == 0)
                    {
                        int Parenthesescouner = 0, j;
                        // The count starts at the '(' itself, so it is 1 at once and reaches 0
                        // only at the matching ')'.
                        for (j = ExpressionCornerCounters; j < MyText.Length; j++)
                        {
                            if (MyText[j] == C_LeftParentheses)
                                Parenthesescouner++;
                            if (MyText[j] == C_RightParentheses)
                                Parenthesescouner--;
                            if (Parenthesescouner == 0)
                            {
                                CheckSchList = true;
                                break;
                            }
                            else
                                CheckSchList = false;

                        }
                        if (CheckSchList)
                            ExpressionCornerApending = AK_Array.Append(ExpressionCornerApending, ExpressionCornerCounters);
                    }
                    // CheckSchList still holds the result of the last depth-0 check, so nested '('
                    // only deepen a matched group, while an unmatched outer '(' leaves the depth
                    // at 0.
                    if (CheckSchList)
                        CheckCornerLeft++;
                }
                else if (MyText[ExpressionCornerCounters] == C_RightParentheses)
                {
                    CheckCornerLeft--;
                    // Returning to depth 0 closes the outermost group. A stray ')' would push the
                    // depth below 0, so it is clamped and has no effect later.
                    if (CheckCornerLeft == 0)
                        ExpressionCornerClosing = AK_Array.Append(ExpressionCornerClosing, ExpressionCornerCounters);
                    if (CheckCornerLeft < 0)
                        CheckCornerLeft = 0;
                }
            }
            // The i-th recorded '(' is paired with the i-th recorded ')'. For "(a+(b))*(c" the
            // result is the single row [0,6], because the '(' at 8 never balances.
            int[,] AllExpressionCorner = new int[ExpressionCornerApending.Length, 2];
            for (int CheckExpressionCorner = 0; CheckExpressionCorner < ExpressionCornerApending.Length; CheckExpressionCorner++)
            {
                AllExpressionCorner[CheckExpressionCorner, 0] = ExpressionCornerApending[CheckExpressionCorner];
                AllExpressionCorner[CheckExpressionCorner, 1] = ExpressionCornerClosing[CheckExpressionCorner];
            }
            return AllExpressionCorner;
        }
    }
}
