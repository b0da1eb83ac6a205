/*
 * Puts key presses into the Windows input stream through the keybd_event function of user32.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AutoScale.Forms.Classes.Class1
{
    /// <summary>
    /// Sends key presses to Windows as if typed.
    /// </summary>
    public static class KeyboardSend
    {
        private const uint KEYEVENTF_EXTENDEDKEY = 0x1;
        private const uint KEYEVENTF_KEYUP = 0x2;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        public static void KeyDown(Keys key)
        {
            // Only the low byte of key is sent as the virtual key code, so modifier bits such as
            // Keys.Shift are dropped. Each KeyDown needs a matching KeyUp, or the key stays held.
            keybd_event((byte)key, 0, KEYEVENTF_EXTENDEDKEY, UIntPtr.Zero);
        }

        public static void KeyUp(Keys key)
        {
            keybd_event((byte)key, 0, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
