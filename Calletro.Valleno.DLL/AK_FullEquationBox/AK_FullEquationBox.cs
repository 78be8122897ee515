using System.Drawing;
using System.ComponentModel;

namespace Calletro.Valleno.DLL.AK_FullEquationBox {
    /// <summary>
    /// This Class Help me to Set Color, Font, and BackColor of My FullEquationBox Box...
    /// </summary>
    public class FullEquationBox {

        /// <summary>
        /// Dtaic vareble for Control ForeColor...
        /// </summary>
        public static Color fullEquationBox_Color;

        /// <summary>
        /// Dtaic vareble for Control Font...
        /// </summary>
        public static Font fullEquationBox_Font;

        /// <summary>
        /// Dtaic vareble for Control BackColor...
        /// </summary>
        public static Color fullEquation_BackColor;

        /// <summary>
        /// Default Static Constractur...
        /// </summary>
        static FullEquationBox() { ResetToDefault(); }

        /// <summary>
        /// Default...
        /// </summary>
        public static void ResetToDefault() {
            // The static constructor runs this, so the statics are set before any ForeColor, Font
            // or BackColor property is read. Every FullEquationBox instance edits these same
            // statics.
            fullEquationBox_Color = Color.LightSteelBlue;
            // A new Font object is created on each reset, so earlier references keep the old font.
            fullEquationBox_Font = new Font("Microsoft Sans Serif", 14);

            // Light foreground and background colours are paired here; changing one alone can
            // change the contrast.
            fullEquation_BackColor = Color.AliceBlue;
        }


        /// <summary>
        /// Public Property Set ForeColor of Control during NO_RunTime
        /// And during Runtime in Property FORM...
        /// </summary>
        [Category("EquationBox Proberty")]
        public Color ForeColor { get { return fullEquationBox_Color; } set { fullEquationBox_Color = value; } }

        /// <summary>
        /// Public Property Set Font of Control during NO_RunTime
        /// And during Runtime in Property FORM...
        /// </summary>
        [Category("EquationBox Proberty")]
        public Font Font { get { return fullEquationBox_Font; } set { fullEquationBox_Font = value; } }


        /// <summary>
        /// Public Property Set BackColor of Control during NO_RunTime
        /// And during Runtime in Property FORM...
        /// </summary>
        [Category("BackColor")]
        public Color BackColor { get { return fullEquation_BackColor; } set { fullEquation_BackColor = value; } }
    }
}
