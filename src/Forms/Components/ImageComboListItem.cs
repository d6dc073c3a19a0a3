/*
 * Pairs a display text with an icon; ToString returns the text, so anything that lists items by
 * their string shows that text.
 */
using System.Drawing;

namespace Zalvozo.MusicPlayer.Forms.Components
{
  class ImageComboListItem
  {
    protected Image icon;
    protected string text;

    /// <summary>
    /// Leaves both fields null until set.
    /// </summary>
    public ImageComboListItem()
    {
    }

    public ImageComboListItem(string text, Image icon)
    {
      this.text = text;
      this.icon = icon;
    }

    public override string ToString()
    {
      return text;
    }

    public Image Icon
    {
      get { return icon; }
      set { icon = value; }
    }

    public string Text
    {
      get { return text; }
      set { text = value; }
    }
  }
}
