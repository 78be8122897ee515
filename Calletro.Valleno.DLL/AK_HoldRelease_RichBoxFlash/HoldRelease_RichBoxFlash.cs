using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.AK_HoldRelease_RichBoxFlash
{
    /// <summary>
    /// This RichTextBox-derived class can hold back the repainting of the control while its contents are being changed,
    /// so that the changes appear on screen at once when painting is released again.
    /// 
    /// Usage: To change content:
    ///     HoldRelease_RichBoxFlash.Release = false;   //stop the display of any modification until Release is set to true
    ///         manipulate the text
    ///             (for example, to modify the styles of text, call
    ///             WTextbox.SelectionStart = 1;
    ///             WTextbox.SelectionLength = 3;
    ///             WTextbox.SelectionBackColor = Color.Yellow;
    ///             )
    ///     HoldRelease_RichBoxFlash.Release = true;     //resume the display of editted content
    /// 
    /// </summary>
    public class HoldRelease_RichBoxFlash : RichTextBox {
        /// <summary>
        /// WM_PAINT windows message constant.
        /// </summary>
        private const short wm_paint = 0X0F;
        protected override void WndProc(ref Message message) {
            // if a windows message for a repaint comes in
            if (message.Msg == wm_paint) {
                // if the releaes flag is set to true for drawing and updating the control
                if (release) {
                    base.WndProc(ref message);
                } else {
                    // The paint message is not passed to the base control, so nothing is drawn
                    // while held; a zero result reports the message as processed.
                    message.Result = IntPtr.Zero;
                }
            } else {
                // Every other message still reaches the base control, so text and selection
                // changes keep applying while painting is held.
                base.WndProc(ref message);
            }
        }

        /// <summary>
        /// Flag to hold-or-release the display of any of the contents of the rich text box.
        /// </summary>
        /// <value>
        /// <para xml:space="preserve">true to release the display to screen, false to hold the display of  </para>
        /// <para xml:space="preserve">the contents of the RichTextBox control.  </para>
        /// </value>
        public static bool Release {
            set {
                // The field is static, so this holds or releases painting for every instance of
                // the control at once, not just one.
                release = value;
            }
        }

        /// <summary>
        /// Backing field to Release flag.
        /// </summary>
        private static bool release = true;

    }

}
