/*
 * Shows the playing song in another application's window by sending it a WM_COPYDATA message.
 * Play(Song) stores the song and Play sends it as enabled; Stop sends an empty entry marked
 * disabled. SendToMessenger builds the text, pins it together with a shared COPYDATASTRUCT, finds
 * the target window by class name and sends the message synchronously.
 */
using System;
using System.Runtime.InteropServices;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.Interop
{
    internal class MessengerDisplayer : IPlayable
    {

        /// <summary>
        /// The message number of WM_COPYDATA in the Windows API.
        /// </summary>
        const short WM_COPYDATA = 74;

        // Handles and pointers are pointer-sized, so they hold on 64 bits too.
        [DllImport("user32", EntryPoint = "FindWindowExA")]
        private static extern IntPtr FindWindowEx(
            IntPtr hWnd1, IntPtr hWnd2, string lpszClass, string lpszWindow);

        [DllImport("user32", EntryPoint = "SendMessageA")]
        private static extern IntPtr SendMessage(IntPtr Hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        // Variables
        private Song currentSong;
        private static COPYDATASTRUCT data;

        public MessengerDisplayer()
            : base()
        {
        }

        // Methods
        public void Play()
        {
            // Does nothing until a song has been stored. Since Play(null) keeps the previous song,
            // Play() sends that song again.
            if (this.currentSong != null)
                MessengerDisplayer.SendToMessenger(true, "Music", this.currentSong.ToString('~'));
        }

        public void Play(Song song)
        {
            if (song != null)
            {
                this.currentSong = song;
                this.Play();
            }
        }

        private static void SendToMessenger(bool enable, string category, string message)
        {
            // The fields are separated by the literal two characters backslash and zero, while the
            // closing \0 is a real NUL that ends the string.
            string currentSongMessage = "\\0" + category + "\\0" + (enable ? "1" : "0") + "\\0{0}\\0" + message + "\\0\\0\\0\\0\0";

            // The text and the structure stay pinned until SendMessage returns, since the window
            // reads them during the call.
            GCHandle text, copy = default(GCHandle);
            IntPtr handle = IntPtr.Zero;
            MessengerDisplayer.data.dwData = (IntPtr)0x547;
            MessengerDisplayer.data.lpData = MessengerDisplayer.VarPtr(currentSongMessage, out text);
            // cbData counts bytes: string characters are UTF-16 at two bytes each, and the count
            // includes the final NUL.
            MessengerDisplayer.data.cbData = currentSongMessage.Length * 2;

            handle = FindWindowEx(IntPtr.Zero, handle, "MsnMsgrUIManager", null);
            if (handle != IntPtr.Zero)
                SendMessage(handle, WM_COPYDATA, IntPtr.Zero, VarPtr(data, out copy));
            text.Free();
            // copy is allocated only when a window was found, hence the check, whereas text is
            // always pinned.
            if (copy.IsAllocated)
                copy.Free();
        }

        public void Stop()
        {
            MessengerDisplayer.SendToMessenger(false, "Music", "");
        }

        /// <summary>
        /// The caller frees the pin once the address has been used.
        /// </summary>
        private static IntPtr VarPtr(object e, out GCHandle h)
        {
            h = GCHandle.Alloc(e, GCHandleType.Pinned);
            return h.AddrOfPinnedObject();
        }
    }
}
