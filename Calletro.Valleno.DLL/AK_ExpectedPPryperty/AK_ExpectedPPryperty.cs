using System.Drawing;
using System.ComponentModel;

namespace Calletro.Valleno.DLL.AK_ExpectedPPryperty {
    /// <summary>
    /// This Class Help me to Specify Color, Font of message on IConTextBox...
    /// </summary>
    public class ExpectedPPryperty {

        /// <summary>
        /// Message ForeColor...
        /// </summary>
        public static Color message_ForeColor;

        /// <summary>
        /// Message Font...
        /// </summary>
        public static Font message_Font;
        
        /// <summary>
        /// Default Static Constractur...
        /// </summary>
        static ExpectedPPryperty() { ResetToDefault(); }

        /// <summary>
        /// Default...
        /// </summary>
        public static void ResetToDefault() {
            // The static constructor runs this, and the ForeColor and Font properties share these
            // statics across all instances.
            message_ForeColor = Color.Yellow;
            // With no style given, this Font is Regular, sized in points.
            message_Font = new Font("Microsoft Sans Serif", 8);
        }


        /// <summary>
        /// This Property Desplay ForeColor in PropertyGrid...
        /// </summary>
        [Category("Color")]
        public Color ForeColor { get { return message_ForeColor; } set { message_ForeColor = value; } }


        /// <summary>
        /// This Property Desplay font...
        /// </summary>
        [Category("Message Font")]
        public Font Font { get { return message_Font; } set { message_Font = value; } }
    }
}
