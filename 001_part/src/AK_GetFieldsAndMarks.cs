using Calletro.Valleno.DLL;
using System.Linq;

namespace Calletro.Valleno.DLL
{
    class AK_GetFieldsAndMarks : InitializeField
    {
        int[,] Get_LargeParenthesesSLocation(string MyText)
        {
            int[] ExpressionCornerApending = new int[0];
            int[] ExpressionCornerClosing = new int[0];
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
                    if (CheckSchList)
                        CheckCornerLeft++;
                }
                else if (MyText[ExpressionCornerCounters] == C_RightParentheses)
                {
                    CheckCornerLeft--;
                    if (CheckCornerLeft == 0)
                        ExpressionCornerClosing = AK_Array.Append(ExpressionCornerClosing, ExpressionCornerCounters);
                    if (CheckCornerLeft < 0)
                        CheckCornerLeft = 0;
                }
            }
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
