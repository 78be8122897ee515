using System;
using System.Drawing;
using System.ComponentModel;

namespace Calletro.Valleno.DLL {
    
    /// <summary>
    /// This Property Class help us to Set Color to Specify Prentheses and Change Font for The First Parenthesis in the SelectedObject in PropertyGrid...
    /// Use in FormExpend...
    /// </summary>
    public class Advanced_Property : InitializeField {

        /// <summary>
        /// This Property Set Colors To Prentheses Level in Parenthese...
        /// </summary>
        [Category("Prentheses Level"), Description("Set Colors to Prentheses Level")]
        public Color[] PrenthesesColors { get { return parenthesesColor; } set { parenthesesColor = value; } }

        /// <summary>
        /// This Property Set the font used to desply frist parentheses...
        /// </summary>
        [Category("Prentheses Level"), Description("The font used to desply Frist parentheses...")]
        public Font ParenthesesFont { get { return parenthesesFont; } set { parenthesesFont = value; } }



        /// <summary>
        /// This Property Determines OperatorPrecedence...
        /// </summary>
        [Category("AK Operator Precedence"), Description("Click Button to set Operator Precedence Details")]
        public OperatorPrecedenceDetails[] Operator_Precedence {
            // The array lives in AK_InitializeOperatorPrecedence, not in this object.
            get { return AK_InitializeOperatorPrecedence.operatorPrecedenceDetails; }
            // Only assigning a whole new array runs this setter and rebuilds CA_Arithmetic. The
            // store is assigned first because Update_CA_Arithmetic reads that array. Changing an
            // element in place does not refresh CA_Arithmetic.
            set { AK_InitializeOperatorPrecedence.operatorPrecedenceDetails = value; CA_Arithmetic = InitializeField.Update_CA_Arithmetic(AK_InitializeOperatorPrecedence.operatorPrecedenceDetails); }
        }

        /// <summary>
        /// This class describe operator Details...
        /// prticularly in Operator_Precedence Property ... 
        /// </summary>
        [Serializable]
        public class OperatorPrecedenceDetails {

            /// <summary>
            /// Default...
            /// </summary>
            public OperatorPrecedenceDetails() {

                // An empty array rather than null, so an entry made with this public parameterless
                // constructor has no marks but never a null OperatorMark.
                OperatorMark = new char[] { };
                
                // New entries default to true, the 4 - 2 + 1 = 3 case in the HideAssociativity
                // comment.
                is_OperatorRepeatable = true;
            }



            /// <summary>
            /// Store the operator Mark Represent by CharArray
            /// </summary>
            [Category("Operator Option")]
            public char[] OperatorMark { get { return operatorMark; } set { operatorMark = value; } }

            /// <summary>
            /// Store true if the operator iqual Another operator
            /// in the Same Operator Precedence or not...
            /// if True EX: 4 - 2 + 1 Result = 3...
            /// if flase EX : 4 - 2 + 1 Result = 5...
            /// </summary>
            [Category("Operator Option")]
            public bool HideAssociativity { get { return is_OperatorRepeatable; } set { is_OperatorRepeatable = value; } }



            /// <summary>
            /// Stor ayy operator Mark Not For Specific Operator...
            /// </summary>
            private char[] operatorMark;


            /// <summary>
            /// Stor (Associativity) value..............
            /// </summary>
            private bool is_OperatorRepeatable;



            /// <summary>
            /// Lets nails operator 
            /// </summary>
            internal OperatorPrecedenceDetails(char[] OperatorMark, bool HideAssociativity) {
                
                // This goes through the public properties, so it stores the same fields they do.
                // The array reference is kept as given, not copied, so later changes to the
                // caller's array show up here.
                this.OperatorMark = OperatorMark;

                this.HideAssociativity = HideAssociativity;
            }



        }


    }
}
