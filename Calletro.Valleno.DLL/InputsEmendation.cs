using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calletro.Valleno.DLL;

namespace Calletro.Valleno.DLL
{   
    /// <summary>
    /// TextReview runs four passes in a fixed order (character filtering, two passes that drop a
    /// character after certain marks, then parentheses repair), each taking the previous pass's
    /// output. ExpectedMessage reflects only the last repair, so read it after TextReview.
    /// </summary>
    public class InputsEmendation : InitializeField, IInputsEmendation
    {
        private Characters characters;
        private Parentheses parentheses;

        public InputsEmendation()
        {
            characters = new Characters();
             parentheses = new Parentheses();
        }

        string IInputsEmendation.TextReview(string T)
        {
            T = characters.Get_CharImportant(T, CA_Important);
            // When an arithmetic mark is followed by a right parenthesis or another arithmetic
            // mark, that following character is dropped.
            T = characters.Get_WithoutLastIrrationalChar(T, CA_Arithmetic, AK_Array.Append(C_RightParentheses, CA_Arithmetic));
            // When a left parenthesis is followed by a right parenthesis or by an arithmetic mark
            // not listed in TypeElementMarks, that following character is dropped.
            T = characters.Get_WithoutLastIrrationalChar(T, new char[] { C_LeftParentheses }, AK_Array.Append(C_RightParentheses, AK_Array.Remove(CA_Arithmetic, TypeElementMarks)));
            T = parentheses.Get_WithIdealParentheses(T);

            return T;
        }

        string IInputsEmendation.ExpectedMessage
        {
            get 
            {
                return parentheses.ExpectedMessage;
            }
        }
    }

    internal class Characters : InitializeField
    {
        internal string Get_CharImportant(string T, char[] CA_Important)
        {
            string T_returned = "";
            // Characters that AK_Array.Compare rejects against CA_Important are left out, and each
            // one raises its own message box.
            for (int I = 0; I < T.Length; I++) if (AK_Array.Compare(T[I], CA_Important)) T_returned += T[I];
                else MessageBox.Show(string.Format("'{0}'  is not a number. \n Anyway (AKIE Program) will Correct this error Automaticly.", T[I]), "AK_Support:- Invalid Value");
            return T_returned;
        }

        internal string Get_WithoutLastIrrationalChar(string Text, char[] ActualChar, char[] c_Unexpected)
        {
            string T = "";
            for (int I = 0; I < Text.Length; I++)
            {
                // The length check keeps Text[I + 1] in range. On a match the current character is
                // kept, I++ skips the next one, and testing resumes at the character after it.
                if ((Text.Length - 1 > I) && AK_Array.Compare(Text[I], ActualChar) && (AK_Array.Compare(Text[I + 1], c_Unexpected)))
                {
                    T += Text[I];
                    MessageBox.Show(String.Format("????? UnExpected {0} then {1}", Text[I], Text[I + 1]));
                    I++;
                }
                else
                    T += Text[I];
            }
            return T;
        }
    }
    
    internal class Parentheses : InitializeField
    {
        /// <summary>
        /// Overwritten by every get_WithCorrectParenthesesNumber call, so it describes only the
        /// most recent text.
        /// </summary>
        private string expectedMessage = "";

        internal string ExpectedMessage
        {
            get 
            {
                return expectedMessage;
            }
        }

        /// <summary>
        /// Empty pairs are removed first so they don't count toward the balance. Unmatched closers
        /// are then dropped, and only the surviving parentheses get multiplication marks.
        /// </summary>
        internal string Get_WithIdealParentheses(string Text)
        {
            Text = get_WithoutBlankParentheses(Text, C_LeftParentheses, C_RightParentheses);
            Text = get_WithCorrectParenthesesNumber(Text, C_LeftParentheses, C_RightParentheses);
            Text = AddMaltipicationMark_Automaticly(Text, C_LeftParentheses, C_RightParentheses);
            return Text;
        }

        private string get_WithoutBlankParentheses(string Text, char LeftParentheses, char RightParentheses)
        {
            string Returned = "";
            if (Text.Length > 0) Returned += Text[0];
            if (Text.Length > 1)
            {
                for (int I = 1; I < Text.Length; I++)
                {
                    // The test looks at the built output, so nested empties collapse: "(())"
                    // becomes "((", then "(", then "".
                    if (Returned.Length > 0 && Returned[Returned.Length - 1] == LeftParentheses && Text[I] == RightParentheses) { MessageBox.Show("A"); Returned = Returned.Remove(Returned.Length - 1); }
                    else Returned += Text[I];
                }
            }
            return Returned;
        }

        private string get_WithCorrectParenthesesNumber(string Text, char c_LeftParentheses, char c_RightParentheses)
        {
            string Textreturned = "";
            expectedMessage = "";
            int Left = 0;
            int Right = 0;
            for (int I = 0; I < Text.Length; I++)
            {
                if (Text[I] == c_LeftParentheses) Left++;
                if (Text[I] == c_RightParentheses) Right++;
                // An unmatched right parenthesis is dropped, and Right is decremented so later
                // counts stay consistent. For example, ")(" keeps only "(", leaving Left 1 and
                // Right 0.
                if (Left < Right) { MessageBox.Show("Sentex Error:- you Close Parentheses before you open it!!"); Right--; }
                else Textreturned += Text[I];
            }

            // Unclosed left parentheses are reported but not closed in the text. Up to five
            // missing closers are listed as characters; more than five are shown as a count
            // followed by the quoted character.
            if (Left > Right)
            {
                string C_Result = "";
                int N_Error = Left-Right;
                if (N_Error > 5) C_Result = string.Format(" {0} '{1}'", N_Error, c_RightParentheses);
                else
                {
                    for (int J = 0; J < N_Error; J++) C_Result += c_RightParentheses;
                }
                expectedMessage = "Expect " + C_Result;
            }
            else expectedMessage = "";
            return Textreturned;
        }

        private string AddMaltipicationMark_Automaticly(string Text, char c_LeftParentheses, char c_RightParentheses)
        {
            string T = "";
            for (int I = 0; I < Text.Length; I++)
            {
                // A mark is put before a left parenthesis whose previous character is neither a
                // parenthesis nor an arithmetic mark. The else branch puts one after a right
                // parenthesis followed by anything but a right parenthesis or an arithmetic mark,
                // so ")(" becomes ")" + mark + "(".
                if ((I != 0) && (Text[I - 1] != c_LeftParentheses) && (Text[I - 1] != c_RightParentheses) && (Text[I] == c_LeftParentheses) && (!AK_Array.Compare(Text[I-1], CA_Arithmetic))) T += C_Multiplication + "" + c_LeftParentheses;
                else
                    if ((I < Text.Length - 1) && (Text[I] == c_RightParentheses) && (Text[I + 1] != c_RightParentheses) && (!AK_Array.Compare(Text[I + 1], CA_Arithmetic))) T += c_RightParentheses + "" + C_Multiplication;
                    else T += Text[I];
                    
            }
            return T;
        }
    }

    /// <summary>
    /// ExpectedMessage is set as a side effect of TextReview, so callers read it after TextReview
    /// returns.
    /// </summary>
    public interface IInputsEmendation
    {
        string TextReview(string T);
        string ExpectedMessage { get; }
    }
}
