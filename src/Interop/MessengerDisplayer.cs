using System.Runtime.InteropServices;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.Interop
{
    internal class MessengerDisplayer : IPlayable
    {

        const short WM_COPYDATA = 74;

        [DllImport("user32", EntryPoint = "FindWindowExA")]
        private static extern int FindWindowEx(
            int hWnd1, int hWnd2, string IpSz1, string IpSz2);

        [DllImport("user32", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(int Hwnd, int wMsg, int wParam, int lParam);

        struct COPYDATASTRUCT
        {
            public int dwData;
            public int cbData;
            public int lpData;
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
            string currentSongMessage = "\\0" + category + "\\0" + (enable ? "1" : "0") + "\\0{0}\\0" + message + "\\0\\0\\0\\0\0";

            int handle = 0;
            MessengerDisplayer.data.dwData = 0x547;
            MessengerDisplayer.data.lpData = MessengerDisplayer.VarPtr(currentSongMessage);
            MessengerDisplayer.data.cbData = currentSongMessage.Length * 2;

            handle = FindWindowEx(0, handle, "MsnMsgrUIManager", null);
            if (handle > 0)
                SendMessage(handle, 74, 0, VarPtr(data));
        }

        public void Stop()
        {
            MessengerDisplayer.SendToMessenger(false, "Music", "");
        }

        private static int VarPtr(object e)
        {
            GCHandle h = GCHandle.Alloc(e, GCHandleType.Pinned);
            int res = h.AddrOfPinnedObject().ToInt32();
            h.Free();
            return res;
        }
    }
}
