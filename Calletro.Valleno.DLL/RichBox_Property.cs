using System.Drawing;
using System.ComponentModel;

namespace Calletro.Valleno.DLL {
    /// <summary>
    /// This Class Help me to Set Font and ForeColor of the equation Before and After Analyzing...
    /// </summary>
    public class RichBox_Property {

        /// <summary>
        /// Font Before Analyzing...
        /// </summary>
        public static Font font_BeforeClick;

        /// <summary>
        /// ForeColor Before Analyzing...
        /// </summary>
        public static Color foreColor_BeforeClick;

        /// <summary>
        /// Elements Font After Analyzing...
        /// </summary>
        public static Font elementsFont_AfterClick;

        /// <summary>
        /// Elements ForeColor After Analyzing...
        /// </summary>
        public static Color elementsForeColor_AfterClick;

        /// <summary>
        /// Default Static Constractur...
        /// </summary>
        static RichBox_Property() { ResetToDefault(); }

        /// <summary>
        /// Default...
        /// </summary>
        public static void ResetToDefault() {
            // Text before analysis is 17.25 pt, and elements after analysis are 18 pt.
            // GraphicsUnit.Point is stated explicitly, matching the unit the shorter Font
            // constructors use.
            font_BeforeClick = new Font("Palatino Linotype", 17.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // The colour before and after analysis is the same Black, so by default only the font
            // changes once analysis runs.
            foreColor_BeforeClick = Color.Black;

            // Per the property description, this font covers all elements except parentheses; the
            // first parentheses take ParenthesesFont in Advanced_Property.
            elementsFont_AfterClick = new Font("Times New Roman", 18, FontStyle.Regular);
            // The properties below share these statics across instances, so a change in one
            // PropertyGrid affects every RichBox_Property.
            elementsForeColor_AfterClick = Color.Black;
        }


        /// <summary>
        /// Font of the equation Before Analyzing...
        /// </summary>
        [Category("Before Analyzing")]
        public Font Font_BeforeAnalyzing { get { return font_BeforeClick; } set { font_BeforeClick = value; } }

        /// <summary>
        /// ForeColor of the equation Before Analyzing...
        /// </summary>
        [Category("Before Analyzing")]
        public Color ForeColor_BeforeAnalyzing { get { return foreColor_BeforeClick; } set { foreColor_BeforeClick = value; } }


        /// <summary>
        /// Font of all elements After Analyzing...
        /// </summary>
        [Category("After Analyzing"), Description("The font used to desply all elements (Without Parentheses)...")]
        public Font ElementsFont_AfterAnalyzing { get { return elementsFont_AfterClick; } set { elementsFont_AfterClick = value; } }

        /// <summary>
        /// ForeColor of all elements After Analyzing...
        /// </summary>
        [Category("After Analyzing")]
        public Color ElementsForeColor_AfterAnalyzing { get { return elementsForeColor_AfterClick; } set { elementsForeColor_AfterClick = value; } }
    }
}
