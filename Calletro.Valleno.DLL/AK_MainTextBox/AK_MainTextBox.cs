using System.Drawing;
using System.ComponentModel;

namespace Calletro.Valleno.DLL.AK_MainTextBox {
    /// <summary>
    /// This Class Help me to Set Color of My EquationTextBox...
    /// </summary>
    public class MainTextBox {

        /// <summary>
        /// Public Static Varieble Represent BackColor of User MainTextBox-[Calculator] Control...
        /// </summary>
        public static Color mainTextBox_BackColor;



        /// <summary>
        /// Default Static Constractur...
        /// </summary>
        static MainTextBox() { ResetToDefault(); }


        /// <summary>
        /// Default...
        /// </summary>
        public static void ResetToDefault() { mainTextBox_BackColor = System.Drawing.Color.Honeydew; }


        /// <summary>
        /// Public Property Desplay BackColor of Control [MainTextBox-Calculator] when Desplay in Property During Runtime...
        /// </summary>
        [Category("BackColor")]
        public Color BackColor { get { return mainTextBox_BackColor; } set { mainTextBox_BackColor = value; } }
    }
}
