/*
 * Tests global hotkeys and bitmap skins. The hotkey test registers keys through PeltaBex on one
 * window and probes from a second window whether each key combination is still taken. The skin
 * tests build a magenta bitmap with a blue square and check the size, border and clickable region
 * that the form and the button get.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Calletro.Valleno.DLL.AK_Skins;
using Calletro.Valleno.DLL.Advanced.IO.PeltaBex;
using Xunit;

namespace Calletro.Valleno.Tests
{
    public class HotKeyAndSkinTests
    {
        /// <summary>
        /// These imports are separate from PeltaBex's own, so the probe works from outside it.
        /// </summary>
        [DllImport("user32")]
        static extern int RegisterHotKey(IntPtr hwnd, int id, int fsModifiers, int vk);
        [DllImport("user32")]
        static extern int UnregisterHotKey(IntPtr hwnd, int id);

        /// <summary>
        /// These are the same modifier bits that RegisterGlobalHotKey builds from Keys.
        /// </summary>
        const int MOD_CONTROL = 2, MOD_SHIFT = 4;

        public HotKeyAndSkinTests() { Handshake.Make(); }

        /// <summary>
        /// RegisterHotKey fails while any window holds the same combination, so a successful claim
        /// under id 7 means the key is free. The claim is released at once.
        /// </summary>
        static bool IsFree(IntPtr other, int modifiers, Keys key)
        {
            bool free = RegisterHotKey(other, 7, modifiers, (int)key) != 0;
            if (free)
                UnregisterHotKey(other, 7);
            return free;
        }

        [Fact]
        public void GlobalHotKeysAreRegisteredAndFreed()
        {
            using (Form owner = new Form())
            using (Form other = new Form())
            {
                // Gives PeltaBex the window whose handle owns the hotkeys.
                PeltaBex.AK_Initialization(owner);
                PeltaBex.RegisterGlobalHotKey(Keys.Control | Keys.F5);
                PeltaBex.RegisterGlobalHotKey(Keys.Shift | Keys.F6);
                Assert.False(IsFree(other.Handle, MOD_CONTROL, Keys.F5));
                Assert.False(IsFree(other.Handle, MOD_SHIFT, Keys.F6));
                // F5 without Control is a different combination, so it stays free.
                Assert.True(IsFree(other.Handle, 0, Keys.F5));

                PeltaBex.UnregisterSpecificGlobalHotKey(Keys.Control | Keys.F5);
                Assert.True(IsFree(other.Handle, MOD_CONTROL, Keys.F5));
                Assert.False(IsFree(other.Handle, MOD_SHIFT, Keys.F6));

                // Unregistering also dropped the key from the registered list, so registering it
                // again is not skipped.
                PeltaBex.RegisterGlobalHotKey(Keys.Control | Keys.F5);
                Assert.False(IsFree(other.Handle, MOD_CONTROL, Keys.F5));
                PeltaBex.UnregesterAllGlobalHotKey();
                Assert.True(IsFree(other.Handle, MOD_CONTROL, Keys.F5));
                Assert.True(IsFree(other.Handle, MOD_SHIFT, Keys.F6));
            }
        }

        static Bitmap Skin()
        {
            // The bitmap is 200 by 100, with a 20 by 20 blue square at (10, 5) on magenta.
            Bitmap bitmap = new Bitmap(200, 100);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Magenta);
                g.FillRectangle(Brushes.Blue, 10, 5, 20, 20);
            }
            return bitmap;
        }

        [Fact]
        public void SkinShapesAFormAndAButton()
        {
            Bitmap bitmap = Skin();
            using (Form form = new Form())
            using (Button button = new Button { Text = "OK" })
            {
                Skins.GenerateSkins(form, bitmap);
                Assert.Equal(new Size(215, 135), form.Size);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Same(bitmap, form.BackgroundImage);
                Assert.True(form.Region.IsVisible(15, 10));
                // Points outside the square, whether in the margin or on the magenta, are not part
                // of the region.
                Assert.False(form.Region.IsVisible(5, 10));
                Assert.False(form.Region.IsVisible(150, 60));

                Skins.GenerateSkins(button, bitmap);
                Assert.Equal("", button.Text);
                Assert.Equal(bitmap.Size, button.Size);
                Assert.True(button.Region.IsVisible(29, 24));
                // The square covers x from 10 to 29, so x 30 falls outside.
                Assert.False(button.Region.IsVisible(30, 24));
            }
        }

        [Fact]
        public void SkinWithoutControlOrBitmapChangesNothing()
        {
            using (Form form = new Form { Size = new Size(300, 200) })
            {
                // A null bitmap or a null control leaves the form untouched, and its Region stays
                // null.
                Skins.GenerateSkins(form, null);
                Skins.GenerateSkins(null, Skin());
                Assert.Equal(new Size(300, 200), form.Size);
                Assert.Null(form.Region);
            }
        }
    }
}
