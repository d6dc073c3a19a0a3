/*
 * Draws a bar spectrum in a PictureBox. A System.Timers timer fires every 50 ms, reads FMOD
 * spectra of channels 0 and 1 from the player's master channel group into two arrays, and
 * invalidates the box. Paint draws channel-0 bars left to right, then channel-1 bars in reverse
 * index order, so the two halves mirror around the middle. Bar height auto-scales from the
 * previous frame's peak. Play toggles the timer, Play(song) starts it, and Stop flattens the
 * display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Zalvozo.MusicPlayer.Players;
using FMOD;
using Zalvozo.MusicPlayer.Properties;
using Timer = System.Timers.Timer;
using Zalvozo.MusicPlayer.Core;
using System.Timers;

namespace Zalvozo.MusicPlayer.Forms.Viewers
{
    class SpectrumViewer : IPlayable
    {

        /// <summary>
        /// Each bar takes BAR_WIDTH + SPACE_WIDTH = 7 pixels of width.
        /// </summary>
        private const int BAR_WIDTH = 6;
        private const int REFRESH_TIME_MS = 50;
        private const int SAMPLE_COUNT = 128;
        /// <summary>
        /// Drawing reads bins starting at this index, so the first five bins are never shown.
        /// </summary>
        private const int SAMPLE_OFFSET = 5;
        private const int SPACE_WIDTH = 1;

        private PictureBox container;
        private Color dark;
        private float[] dxSpectrum;
        private Color light;
        private int maxBarsCount;
        /// <summary>
        /// Highest bin drawn in the last frame; the next paint scales by it. Starting at 1 means
        /// the first frame scales by 0.7.
        /// </summary>
        private float peakLevel;
        private IFmodPlayer player;
        private float[] sxSpectrum;
        private Timer timer;

        public SpectrumViewer(IFmodPlayer player, PictureBox container)
        {
            this.player = player;
            this.container = container;
            this.container.Paint += container_Paint;
            this.container.Resize += container_Resize;
            this.light = Settings.Default.UISpectrumLight;
            this.dark = Settings.Default.UISpectrumDark;
            this.dxSpectrum = new float[SAMPLE_COUNT];
            this.sxSpectrum = new float[SAMPLE_COUNT];
            this.peakLevel = 1;
            // Computes maxBarsCount before the first paint.
            container_Resize(this, null);
            // Elapsed runs on a thread-pool thread, not the UI thread; Invalidate only requests a
            // repaint.
            this.timer = new Timer(REFRESH_TIME_MS);
            this.timer.Elapsed += timer_Elapsed;
        }

        private void container_Paint(object sender, PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            gr.Clear(container.BackColor);
            if ((dxSpectrum != null) && (sxSpectrum != null)) {
                // For example, a last peak of 0.2 gives 0.7 / 0.2 = 3.5, so in a 100-pixel box a
                // 0.2 bin becomes 1 + (int)(100 × 0.2 × 3.5) = 71 pixels tall. A peak of 0.001 or
                // less scales by 0.7.
                float enlarge = 0.7f / ((peakLevel > 0.001f) ? peakLevel : 1);
                // The peak is reset and then rebuilt from the bins drawn in this frame.
                peakLevel = 0f;
                Point point = new Point(0, container.DisplayRectangle.Height);
                Brush brush = new LinearGradientBrush(new Rectangle(0, 0, BAR_WIDTH, container.DisplayRectangle.Height), light, dark, LinearGradientMode.Vertical);
                for (int i = 0; i < (maxBarsCount / 2); i++) {
                    if (sxSpectrum[i + SAMPLE_OFFSET] > peakLevel) {
                        peakLevel = sxSpectrum[i + SAMPLE_OFFSET];
                    }
                    Rectangle rectangle = new Rectangle();
                    rectangle.Size = new Size(BAR_WIDTH, 1 + ((int)(container.DisplayRectangle.Height * (sxSpectrum[i + SAMPLE_OFFSET] * enlarge))));
                    rectangle.Location = new Point(point.X, point.Y - rectangle.Height);
                    gr.FillRectangle(brush, rectangle);
                    point.X += BAR_WIDTH + SPACE_WIDTH;
                }
                // Walks the second channel downward from the middle index, continuing at the x
                // where the first half ended, so both halves meet at their lowest bins.
                for (int i = maxBarsCount / 2; i >= 0; i--) {
                    if (dxSpectrum[i + SAMPLE_OFFSET] > peakLevel) {
                        peakLevel = dxSpectrum[i + SAMPLE_OFFSET];
                    }
                    Rectangle rectangle = new Rectangle();
                    rectangle.Size = new Size(BAR_WIDTH, 1 + ((int)(container.DisplayRectangle.Height * (dxSpectrum[i + SAMPLE_OFFSET] * enlarge))));
                    rectangle.Location = new Point(point.X, point.Y - rectangle.Height);
                    gr.FillRectangle(brush, rectangle);
                    point.X += BAR_WIDTH + SPACE_WIDTH;
                }
                brush.Dispose();
                Pen pen = new Pen(container.BackColor);
                // Lines in the background colour every 3 pixels, starting 4 above the bottom, cut
                // the bars into segments.
                for (int j = container.DisplayRectangle.Height - 4; j >= 0; j -= 3) {
                    gr.DrawLine(pen, 0, j, container.DisplayRectangle.Width, j);
                }
                pen.Dispose();
            }
        }

        private void container_Resize(object sender, EventArgs e)
        {
            // For example, a 350-pixel width gives 350 / 7 = 50 bars, 25 for each channel.
            maxBarsCount = container.DisplayRectangle.Width / (BAR_WIDTH + SPACE_WIDTH);
        }

        public void Play()
        {
            // Each call flips the timer, so repeated calls pause and resume the display.
            timer.Enabled = !timer.Enabled;
        }

        public void Play(Song newSong)
        {
            if (newSong != null) {
                timer.Start();
            }
        }

        public void Stop()
        {
            // After zeroing, each bar paints at its 1-pixel minimum height.
            timer.Stop();
            for (int i = 0; i < SAMPLE_COUNT; i++) {
                dxSpectrum[i] = 0f;
                sxSpectrum[i] = 0f;
            }
            container.Invalidate();
        }

        /// <summary>
        /// Runs on a timer thread, not the UI thread. If reading the spectrum fails both arrays
        /// are cleared, so painting draws flat bars until a read succeeds again.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try {
                ChannelGroup masterChannelGroup = player.GetFmodChannels();
                masterChannelGroup.getSpectrum(sxSpectrum, SAMPLE_COUNT, 0, DSP_FFT_WINDOW.RECT);
                masterChannelGroup.getSpectrum(dxSpectrum, SAMPLE_COUNT, 1, DSP_FFT_WINDOW.RECT);
            } catch {
                Array.Clear(dxSpectrum, 0, SAMPLE_COUNT);
                Array.Clear(sxSpectrum, 0, SAMPLE_COUNT);
            }
            container.Invalidate();
        }
    }
}
