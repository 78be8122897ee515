/*
 * Adds required parentheses inside the parenthesised groups of a text, taking the groups from the
 * list built by AK_GetFromSmallerToBigger. ControlTesting first closes a surplus of '(' by
 * appending ')'. It then wraps the whole text in one more pair so the text forms a group itself.
 * Next it repeatedly hands each group's inside to AK_AddMandatoryParentheses until a full pass
 * changes nothing, and finally it strips the added characters. ExpectedPNumber and
 * ParenthesesLevel are instance fields written during a call, so AppendExpectedP must run before
 * RemoveExpectP.
 */
using Calletro.Valleno.DLL;
using System;

namespace Calletro.Valleno.DLL
{
    public interface IAK_AddMandatory_P
    {
        string ControlTesting(string MyText);
    }
    public class AK_AddMandatory_P : InitializeField, IAK_AddMandatory_P
    {
        AK_AddMandatoryParentheses ak_AddMandatoryParentheses;
        AK_GetFromSmallerToBigger ak_GetFromSmallerToBigger;
        /// <summary>
        /// Number of list entries already settled; each rescan starts past them.
        /// </summary>
        int ParenthesesLevel;
        int ExpectedPNumber = 0;
        public AK_AddMandatory_P()
        {
            ak_AddMandatoryParentheses = new AK_AddMandatoryParentheses();
            ak_GetFromSmallerToBigger = new AK_GetFromSmallerToBigger();
        }
        string IAK_AddMandatory_P.ControlTesting(string MyText)
        {
            if (MyText.Length > 0)
            {
                MyText = AppendExpectedP(MyText);
                MyText = AppendRLParentheses(MyText);
                // Reset here because the field keeps its value from any earlier call.
                ParenthesesLevel = 0;
                while (!Is_TestingSmalle_BiggerCompleteness(ref MyText)) { };
                // Together with the next line this removes ExpectedPNumber+2 characters from the
                // ends, the same count the two append steps added.
                MyText = RemoveExpectP(MyText);
                MyText = AK_TextAnalyze.RemoveFristAndLastChar(MyText);
             }
            return MyText;
        }
        public string AppendExpectedP(string MyText)
        {
            int ValOpen = AK_TextAnalyze.Get_NumberOfChar(MyText, C_LeftParentheses);
            int ValClose = AK_TextAnalyze.Get_NumberOfChar(MyText, C_RightParentheses);
            // Only a surplus of '(' is repaired. For "((a+b" the count is 2-0=2 and the text
            // becomes "((a+b))", while a surplus of ')' gives 0.
            ExpectedPNumber = Math.Max(ValOpen - ValClose, 0);
            if (ExpectedPNumber > 0)
            {
                for (int I = 0; I < ExpectedPNumber; I++)
                    MyText = MyText + C_RightParentheses;
            }
            return MyText;
        }
        string RemoveExpectP(string MyText)
        {
            string tep = "";
            for (int I = 0; I < MyText.Length - ExpectedPNumber; I++)
                tep = tep + MyText[I];

            return tep;
        }
        public string AppendRLParentheses(string MyEquation)
        {
            string tep = "";
            tep = tep + C_LeftParentheses;
            tep = tep + MyEquation;
            tep = tep + C_RightParentheses;
            return tep;
        }
        bool Is_TestingSmalle_BiggerCompleteness(ref string MyText)
        {
            string[] AllFromSmall_toBig = ak_GetFromSmallerToBigger.Get_FromSmallerP_ToBiggerP(MyText);
            for (int I = ParenthesesLevel; I < AllFromSmall_toBig.Length; I++)
            {
                // The outer pair is stripped before analysis and put back afterwards, so an
                // untouched group compares equal to its entry and is skipped.
                string TestingFieldAndupdateField = ak_AddMandatoryParentheses.AddMandatoryParentheses(AK_TextAnalyze.RemoveFristAndLastChar(AllFromSmall_toBig[I]));
                if (AllFromSmall_toBig[I] != TestingFieldAndupdateField)
                    TestingFieldAndupdateField = AppendRLParentheses(TestingFieldAndupdateField);
                if (AllFromSmall_toBig[I] != TestingFieldAndupdateField)
                {
                    // Replace rewrites every copy of the group in the text. The level rises by the
                    // number of ')' the rewrite added, and false makes the list be rebuilt from
                    // the new text.
                    MyText = MyText.Replace(AllFromSmall_toBig[I], TestingFieldAndupdateField);
                    ParenthesesLevel += AK_TextAnalyze.Get_NumberOfChar(TestingFieldAndupdateField, C_RightParentheses) -
                        AK_TextAnalyze.Get_NumberOfChar(AllFromSmall_toBig[I], C_RightParentheses);
                    return false;
                } else
                    ParenthesesLevel++;
            }
            return true;
        }

    }
}
