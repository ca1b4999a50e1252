using System;
using System.Drawing;
using System.Windows.Forms;
using BrateTro.WinLaunch.Forms;

namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// Draws the bar's clock in BarForm.DateTimeContainer. The box is painted in its Paint event, so
    /// an Invalidate (the timer's, or the Properties dialog's after a change) redraws it with the
    /// current settings.
    /// </summary>
    public class ClockManager
    {
        private static readonly ClockManager PrivateInstance = new ClockManager();
        private BarForm _barForm;
        private Timer _timer;

        public static ClockManager Instance()
        {
            return PrivateInstance;
        }

        public void SetBarForm(BarForm barForm)
        {
            if (_barForm != null)
                _barForm.DateTimeContainer.Paint -= DateTimeContainer_Paint;

            _barForm = barForm;
            _barForm.DateTimeContainer.Paint += DateTimeContainer_Paint;

            if (_timer == null)
            {
                _timer = new Timer { Interval = 1000 };
                _timer.Tick += Timer_Tick;
                _timer.Start();
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            DateTimeFormat format = LauncherConfig.Instance().Format;

            // Ticks fall just after each new second, or every 50 ms while milliseconds show.
            _timer.Interval = format.ShowTime && format.ShowMillisecond ? 50 : 1000 - DateTime.Now.Millisecond;
            _barForm.DateTimeContainer.Invalidate();
        }

        private void DateTimeContainer_Paint(object sender, PaintEventArgs e)
        {
            LauncherConfig config = LauncherConfig.Instance();
            var box = (Control)sender;
            string text = DateTime.Now.ToString(config.Format.GetFormat());

            Color backColor = config.DateTimeBackColorSpecified ? config.DateTimeBackColor : _barForm.BackColor;
            Color fontColor = config.DateTimeFontColorSpecified ? config.DateTimeFontColor : SystemColors.ControlText;
            FontStyle style = (config.DateTimeBold ? FontStyle.Bold : FontStyle.Regular) |
                              (config.DateTimeItalic ? FontStyle.Italic : FontStyle.Regular);

            // A format with every part turned off leaves only the background.
            e.Graphics.Clear(backColor);
            if (text.Length == 0)
                return;

            // Scaled from 10 pt until the text fills the box's width or height; glyphs do not grow
            // quite in proportion, so the size is measured and scaled again a few times.
            float size = 10f;
            for (var i = 0; i < 3; i++)
            {
                using (var font = new Font(config.Font, size, style))
                {
                    SizeF measured = e.Graphics.MeasureString(text, font);
                    size = Math.Max(1f, size * Math.Min(box.Width / measured.Width, box.Height / measured.Height));
                }
            }

            using (var font = new Font(config.Font, size, style))
            using (var brush = new SolidBrush(fontColor))
            using (var centred = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(text, font, brush, new RectangleF(0, 0, box.Width, box.Height), centred);
            }
        }
    }
}
