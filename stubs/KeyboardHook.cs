// Stand-in for src/KeyboardHook.cs, Windows' low-level keyboard hook (SetWindowsHookEx with
// WH_KEYBOARD_LL from user32), which does not exist under Mono; the build file picks it off
// Windows. Through the same KeyDown and KeyUp it hands on only the keys pressed in this program's
// own windows, read by Application.AddMessageFilter; a handler that sets Handled swallows the key.
using System;
using System.Windows.Forms;

namespace CoreAudioSample
{
    public class KeyboardHook : IMessageFilter, IDisposable
    {
        private const int WM_KEYDOWN = 0x100;

        private const int WM_KEYUP = 0x101;

        private const int WM_SYSKEYDOWN = 0x104;

        private const int WM_SYSKEYUP = 0x105;

        public KeyboardHook()
        {
            Application.AddMessageFilter(this);
        }

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        public bool PreFilterMessage(ref Message m)
        {
            KeyEventHandler handler;
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                    handler = this.KeyDown;
                    break;
                case WM_KEYUP:
                case WM_SYSKEYUP:
                    handler = this.KeyUp;
                    break;
                default:
                    return false;
            }
            KeyEventArgs e = new KeyEventArgs((Keys)m.WParam.ToInt32());
            if (handler != null)
            {
                handler(this, e);
            }
            return e.Handled;
        }

        public void Dispose()
        {
            Application.RemoveMessageFilter(this);
        }
    }
}
