using System.Drawing;
using System.ComponentModel;

namespace Calletro.Valleno.DLL.AK_AnswerRichBox {
    /// <summary>
    /// This Class Help me to Set Color, Font, BackColor of My AnswerEquation Box...
    /// </summary>
    public class AnswerRichBox {

        /// <summary>
        /// Public Static Varieble Represent fore Color of Equation -> Inside User ANSWER Control...
        /// </summary>
        public static Color answerRichBox_EquationColor;

        /// <summary>
        /// Public Static Varieble Represent Font of Equation -> Inside User ANSWER Control...
        /// </summary>
        public static Font answerRichBox_EquationFont; // --From--> Inside User ANSWER Control.

        /// <summary>
        /// Public Static Varieble Represent fore Color of Answer -> Inside User ANSWER Control...
        /// </summary>
        public static Color answerRichBox_AnswerColor;

        /// <summary>
        /// Public Static Varieble Represent Font of Answer -> Inside User ANSWER Control...
        /// </summary>
        public static Font answerRichBox_AnswerFont;

        /// <summary>
        /// Public Static Varieble Represent BackColor of User ANSWER Control...
        /// </summary>
        public static Color answerRichBox_BackGroundColor;

        /// <summary>
        /// Default Static Constractur...
        /// </summary>
        static AnswerRichBox() { ResetToDefault(); }

        /// <summary>
        /// Default...
        /// </summary>
        public static void ResetToDefault() {
            // The instance properties below read and write these statics, so every AnswerRichBox
            // instance shows and edits one shared set. Calling this resets it for all of them. The
            // static constructor runs it before first use, so the fields never start as null or an
            // empty Color.
            answerRichBox_EquationColor = Color.Blue;
            // Each call creates a new Font, so anything still holding the previous Font object
            // keeps the old value until it reads this field again. This constructor takes the size
            // in points.
            answerRichBox_EquationFont = new Font("Tahoma", 8, FontStyle.Regular);

            answerRichBox_AnswerColor = Color.Red;
            // The answer is 10 pt, two points larger than the 8 pt equation.
            answerRichBox_AnswerFont = new Font("Tahoma", 10, FontStyle.Regular);

            answerRichBox_BackGroundColor = Color.Ivory;
        }


        /// <summary>
        /// Public Property Desplay ForeColor of Equation [Inside User ANSWER Control] when Desplay in Property During Runtime...
        /// </summary>
        [Category("Equation Proberty")]
        public Color EquationColor { get { return answerRichBox_EquationColor; } set { answerRichBox_EquationColor = value; } }

        /// <summary>
        /// Public Property Desplay Font of Equation [Inside User ANSWER Control] when Desplay in Property During Runtime...
        /// </summary>
        [Category("Equation Proberty")]
        public Font EquationFont { get { return answerRichBox_EquationFont; } set { answerRichBox_EquationFont = value; } }


        /// <summary>
        /// Desplay ForeColor of Answer [Inside User ANSWER Control] when Desplay in Property During Runtime...
        /// </summary>
        [Category("Answer Property")]
        public Color AnswerColor { get { return answerRichBox_AnswerColor; } set { answerRichBox_AnswerColor = value; } }

        /// <summary>
        /// Desplay Font of Answer [Inside User ANSWER Control] when Desplay in Property During Runtime...
        /// </summary>
        [Category("Answer Property")]
        public Font AnswerFont { get { return answerRichBox_AnswerFont; } set { answerRichBox_AnswerFont = value; } }


        /// <summary>
        /// Desplay BackColor of Control [Inside User ANSWER Control] when Desplay in Property During Runtime...
        /// </summary>
        [Category("BackColor")]
        public Color BackColor { get { return answerRichBox_BackGroundColor; } set { answerRichBox_BackGroundColor = value; } }
    }
}
