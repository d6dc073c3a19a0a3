/*
 * Shows user messages in dialog boxes and times operations. The Notify methods share one caption
 * and differ only by icon, and a fatal error ends the program through Program.Terminate; Log shows
 * its text and then appends it as a line to log.txt in the current directory.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Zalvozo.MusicPlayer
{
  public static class Notifier
  {
    public const string MEX_TITLE = "Tempo Music Player";

    private static string chronoMessage;
    private static DateTime chronoStart;

    public static void Log(string message)
    {
      MessageBox.Show(message);
      StreamWriter sw = new StreamWriter("log.txt", true);
      sw.WriteLine(message);
      sw.Close();
    }

    public static void NotifyError(string message)
    {
      MessageBox.Show(message, MEX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    public static void NotifyError(string message, bool fatal)
    {
      NotifyError(message);
      if (fatal)
        Program.Terminate();
    }

    public static void NotifyInfo(string message)
    {
      MessageBox.Show(message, MEX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    public static void NotifyWarning(string message)
    {
      MessageBox.Show(message, MEX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
    
    public static void StartChrono(string message)
    {
      chronoStart = DateTime.Now;
      chronoMessage = message;
    }
    
    /// <summary>
    /// Measures from the last StartChrono; hours are truncated and the other parts unpadded, so 1 h
    /// 2 min 3.045 s logs "[1:2:3.45] " before the message.
    /// </summary>
    public static void StopChrono()
    {
      TimeSpan span = DateTime.Now - chronoStart;
      Log("[" + 
        Convert.ToString(Math.Truncate(span.TotalHours)) + 
        ":" + span.Minutes +
        ":" + span.Seconds +
        "." + span.Milliseconds + "] " +
        chronoMessage
      );
    }
  }
}
