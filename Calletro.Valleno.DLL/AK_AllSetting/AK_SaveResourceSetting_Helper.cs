using System;
using System.Drawing;
using Calletro.Valleno.DLL;

namespace Calletro.Valleno.DLL.AK_AllSetting {

    /// <summary>
    /// This Class Describe And Store All Property from Another used Serialized Class Property...
    /// To Send them to Resource File...
    /// </summary>
    [Serializable]
    class AllSetting {
        // Proberties from InitializeField...
        public char C_Point, C_Multiplication, C_Subtraction;

        // Proberties from .InitializeField and Advanced_Property...
        public char c_LeftParentheses, c_RightParentheses;

        /// <summary>
        /// These names mirror the static fields in the settings classes, such as
        /// answerRichBox_EquationColor, so a rename on either side needs the same rename here.
        /// </summary>
        public char[] ca_Decimal, ca_Arithmetic, typeElementMarks, ca_Important;

        public Color[] parenthesesColor;

        public Font parenthesesFont;

        /// <summary>
        /// OperatorPrecedenceDetails is itself marked [Serializable], which this field needs for
        /// the whole object to serialize.
        /// </summary>
        public Advanced_Property.OperatorPrecedenceDetails[] operatorPrecedenceDetails;

        // Proberties from static AnswerRichBox...
        public Color answerRichBox_EquationColor, answerRichBox_AnswerColor, answerRichBox_BackGroundColor;

        public Font answerRichBox_EquationFont, answerRichBox_AnswerFont;

        // Proberties from static ExpectedPPryperty...
        public Color message_ForeColor;

        public Font message_Font;

        // Proberties from static FullEquationBox...
        public Color fullEquationBox_Color, fullEquation_BackColor;

        public Font fullEquationBox_Font;

        // Proberties from static MainTextBox...
        public Color mainTextBox_BackColor;

        // Proberties from static RichBox_Property...
        public Font font_BeforeClick, elementsFont_AfterClick;

        /// <summary>
        /// Only the RichBox_Property values are held here: two fonts and two colours.
        /// </summary>
        public Color foreColor_BeforeClick, elementsForeColor_AfterClick;

    }
}
