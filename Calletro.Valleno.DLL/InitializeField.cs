using System;
using System.Drawing;
using Calletro.Valleno.DLL.AK_AllSetting;
using Calletro.Valleno.DLL;

namespace Calletro.Valleno.DLL {

    /// <summary>
    /// This Class ---> Initialize Operator Precedence Before any submission...
    /// </summary>
    public class AK_InitializeOperatorPrecedence {

        /// <summary>
        /// Composition OperatorPrecedenceDetails[]...
        /// Used in Advanced_Property...
        /// </summary>
        public static Advanced_Property.OperatorPrecedenceDetails[] operatorPrecedenceDetails;

        /// <summary>
        /// Default...
        /// </summary>
        static AK_InitializeOperatorPrecedence() { ResetToDefault(); }


        /// <summary>
        /// Changing this list does not refresh InitializeField.ca_Arithmetic or ca_Important.
        /// InitializeField.ResetToDefault rebuilds them from it.
        /// </summary>
        public static void ResetToDefault() {
            // Array order is precedence order, tightest first, so '*' and '/' come before '+' and
            // '-'. AddMandatoryParentheses groups the levels in this order.
            AK_InitializeOperatorPrecedence.operatorPrecedenceDetails = new Advanced_Property.OperatorPrecedenceDetails[] { new Advanced_Property.OperatorPrecedenceDetails(new char[] { '*', '/' }, true), new Advanced_Property.OperatorPrecedenceDetails(new char[] { '+', '-' }, true) };
        }

    }



    /// <summary>
    /// This Class Initilze all ...------------------------------------
    /// Use this class in UserControl 1 ---------------
    /// </summary>
    public class InitializeField {

        #region Mathematical OPERATORS.
        // Use this paramiters in UserControl...
        /// <summary>
        /// Composition Char (.) Over all Project...
        /// </summary>
        public static char C_Point;

        /// <summary>
        /// Composition Char (*) Over all Project in overload Or Static Method 
        /// Desplay ---> Use Multiplication Dot ( · ) in Main Text Box...
        /// </summary>
        public static char C_Multiplication;


        /// <summary>
        /// Composition Char (-) Over all Project in Static Method.
        /// It Represent Negative or Subtracted...
        /// </summary>
        public static char C_Subtraction;

        /// <summary>
        /// Composition Char (() Over all Project...
        /// </summary>
        public static char c_LeftParentheses;

        /// <summary>
        /// Composition Char ()) Over all Project...
        /// </summary>
        public static char c_RightParentheses;

        /// <summary>
        /// Composition Array Char Contain all Decimal(0,1,2,3,4,5,6,7,8,9) 
        /// and Start with Dot(.) Over all Project...
        /// Use in Overload Method 
        /// ? Splite equation 
        /// ? IsParentheses 
        /// ? HandleBracket2 Delegate 
        /// ? CountingSameStringInstance
        /// ? WhenPaintTextBox...
        /// </summary>
        public static char[] ca_Decimal;

        /// <summary>
        /// Composition Array Char Contain Arithmetic operators (+,-,*,/)
        /// over all Project But NOT (), Because in CA_Important()...
        /// Use in Overload Method 
        /// ActiveMethod --> Split equation and initialize Array with ()'s.
        /// </summary>
        public static char[] ca_Arithmetic;

        /// <summary>
        /// Composition Array Char Contain all element marks...
        /// </summary>
        public static char[] typeElementMarks;

        /// <summary>
        /// Composition Array Char Contain Arithmetic operators (+,-,*,/) and Decimal(0,1,2,3,4,5,6,7,8,9) --> Statring with (.)...
        /// and the Parentheses ( () )...
        /// Use in Overload Method...
        /// ? Splite 
        /// ? All StaticMethod HandlingBracket
        /// ? In All Button (one in MainATButton_Click and other in, ButtonExpand_Click)
        /// </summary>
        public static char[] ca_Important;

        /// <summary>
        /// Composition Array to Specify Parenthese color over all Project...
        /// Contain four color (Blue, Red, SeaGreen, Fuchsia)...
        /// Use in Static Method to Color Specify Parentheses...
        /// </summary>
        public static Color[] parenthesesColor;

        /// <summary>
        /// This Font is used to desply Frist parentheses...
        /// Use in Static Method...
        /// </summary>
        public static Font parenthesesFont;

        #endregion



        #region Mathematical OPERATORS. [PROTECTED]
        // Use this paramiters in UserControl...
        /// <summary>
        /// Protect Char '(' over all Project...
        /// </summary>
        protected static char C_LeftParentheses { get { return c_LeftParentheses; } }

        /// <summary>
        /// Protect Char ')' over all Project...
        /// </summary>
        protected static char C_RightParentheses { get { return c_RightParentheses; } }

        /// <summary>
        /// An array of Arithmetic operators (+,-,*,/)...
        /// Creates a Array Contain (Decimal) AND (Arithmetic operators) AND (Bracket)...
        /// Use in TextBox_KeyPress...
        /// </summary>
        protected static char[] CA_Arithmetic {
            get { return ca_Arithmetic; }

            set {
                ca_Arithmetic = value;

                // The setter rebuilds ca_Important from the current ca_Decimal and parentheses.
                // Writing the ca_Arithmetic field directly skips this.
                ca_Important = AK_Array.Append(ca_Decimal, ca_Arithmetic, new char[] { C_LeftParentheses, C_RightParentheses });
            }
        }

        /// <summary>
        /// An array of element marks...
        /// Use in TextBox_KeyPress...
        /// </summary>
        protected static char[] TypeElementMarks { get { return typeElementMarks; } }

        /// <summary>
        /// This Array Contain all component of ca_Arithmetic and ca_Decimal and c ( Bracket ) in One Array...
        /// Use [protected] to make this array Not Modify with Another Class...
        /// </summary>
        protected static char[] CA_Important { get { return ca_Important; } }


        #endregion



        /// <summary>
        /// Default Static Constractur...
        /// </summary>
        static InitializeField() {
            // These three are set only here, so ResetToDefault keeps any changed point,
            // multiplication and subtraction chars.
            C_Point = '.';
            C_Multiplication = '*';
            C_Subtraction = '-';

            ResetToDefault();
        }

        /// <summary>
        /// Default...
        /// </summary>
        public static void ResetToDefault() {
            // Order matters below: ca_Decimal needs C_Point, and ca_Important needs ca_Decimal,
            // ca_Arithmetic and the parentheses.
            c_LeftParentheses = '(';

            c_RightParentheses = ')';

            // The point comes first, then the digits.
            ca_Decimal = new char[] { C_Point, '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

            ca_Arithmetic = Update_CA_Arithmetic(AK_InitializeOperatorPrecedence.operatorPrecedenceDetails);

            // The subtraction char is both an operator and a sign, because typeElementMarks drives
            // the sign test in Get_FieldsAndMarks.
            typeElementMarks = new char[] { C_Subtraction };

            // This is a snapshot: by default 11 number chars, 4 operators and 2 parentheses, 17 in
            // all. Later changes to the parts are not reflected unless it is rebuilt.
            ca_Important = AK_Array.Append(ca_Decimal, CA_Arithmetic, new char[] { C_LeftParentheses, C_RightParentheses });


            parenthesesColor = new Color[] { Color.Blue, Color.Red, Color.SeaGreen, Color.Fuchsia };

            parenthesesFont = new Font("Tahoma", 18, FontStyle.Regular);

        }

        /// <summary>
        /// Joins the marks of each level in list order. An empty list gives an empty array, and
        /// duplicates are kept.
        /// </summary>
        internal static char[] Update_CA_Arithmetic(Advanced_Property.OperatorPrecedenceDetails[] operatorPrecedenceDetails) {

            char[] ca_Arithmetic = new char[0];

            foreach (Advanced_Property.OperatorPrecedenceDetails operatorPrecedenceDetail in operatorPrecedenceDetails)
                ca_Arithmetic = AK_Array.Append(ca_Arithmetic, operatorPrecedenceDetail.OperatorMark);

            return ca_Arithmetic;

        }
    }
}
