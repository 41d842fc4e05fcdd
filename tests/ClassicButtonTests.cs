/*
 * Checks that a ClassicButton's background colour follows mouse enter, press, release and leave,
 * and that disable() freezes it on grey until enable() restores the chosen colour. The test drives
 * the protected On… handlers directly through Helpers.Raise, so no real mouse or message loop is
 * needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UMLight_Installer.GraphicInterface.Button;
using Xunit;
using static UMLight_Installer.Tests.Helpers;

namespace UMLight_Installer.Tests {
    public class ClassicButtonTests {
        /// <summary>
        /// Compares ARGB integers rather than Color values, since a Color parsed from HTML and one
        /// set on a control can differ in name while having the same channels.
        /// </summary>
        private static void AssertColour(string html, Control control) {
            Assert.Equal(ColorTranslator.FromHtml(html).ToArgb(), control.BackColor.ToArgb());
        }

        [Fact]
        public void Colours_follow_the_mouse_and_stay_grey_while_disabled() {
            ClassicButton button = new ClassicButton();
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

            Raise(button, "OnMouseEnter", EventArgs.Empty);
            AssertColour("#3d65ce", button);
            Raise(button, "OnMouseDown", left);
            AssertColour("#304b97", button);
            Raise(button, "OnMouseUp", left);
            AssertColour("#3d65ce", button);

            // Pressing and then leaving keeps the pressed colour until release; releasing outside
            // the button gives the resting colour, not the hover one.
            Raise(button, "OnMouseDown", left);
            Raise(button, "OnMouseLeave", EventArgs.Empty);
            AssertColour("#304b97", button);
            Raise(button, "OnMouseUp", left);
            AssertColour("#4e7aef", button);

            // setRed() before disable() must not show through: the grey stays while disabled even
            // under enter and press, and enable() then brings back the red.
            button.setRed();
            button.disable();
            Raise(button, "OnMouseEnter", EventArgs.Empty);
            Raise(button, "OnMouseDown", left);
            AssertColour("#2d364f", button);
            Assert.False(button.isEnable());

            button.enable();
            AssertColour("#ff2237", button);
            Assert.True(button.isEnable());
        }
    }
}
