/*
 * A user control that wraps one picture box filling its whole area and makes it behave like a
 * button. Hovering and leaving recolor the box with launcher config colors or system defaults, and
 * mouse down, move, up and leave are passed on as the control's own events. A click is dropped if
 * 250 milliseconds or more passed since the press; otherwise it shows a pressed look, raises
 * OnClicked, and starts a background thread that restores the normal look after 1.5 seconds. The
 * public properties forward back color and background image settings to the inner box.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

#endregion

namespace BrateTro.WinLaunch.Controls
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class PictureButton : UserControl
	{
		#region Declarations

		public event EventHandler OnClicked;
		private IContainer components;
		/// <summary>
		/// Times each press: restarted on MouseDown, then stopped and reset in the click handler.
		/// </summary>
		private readonly Stopwatch _stopwatch = new Stopwatch();

		#endregion

		#region Construction

		public PictureButton()
		{
			InitializeComponent();
		}

		#endregion

		#region Private Methods

		private void PictureButton_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the inner box, placed at 0,0, covering the whole control after every resize.
			pictureBox.Size = Size;
		}

		private void PictureBox_MouseEnter(object sender, EventArgs e)
		{
			if (!(sender is PictureBox picbox))
			{
				return;
			}

			picbox.BackColor = LauncherConfig.Instance().BarHighlightColorSpecified
				? LauncherConfig.Instance().BarHighlightColor
				: SystemColors.MenuHighlight;
			picbox.BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// Applies the same highlight as MouseEnter again while the pointer rests over the box.
		/// </summary>
		private void PictureBox_MouseHover(object sender, EventArgs e)
		{
			if (!(sender is PictureBox picbox))
			{
				return;
			}

			picbox.BackColor = LauncherConfig.Instance().BarHighlightColorSpecified
				? LauncherConfig.Instance().BarHighlightColor
				: SystemColors.MenuHighlight;
			picbox.BorderStyle = BorderStyle.None;
		}

		private void PictureBox_MouseLeave(object sender, EventArgs e)
		{
			if (!(sender is PictureBox picbox))
			{
				return;
			}

			picbox.BackColor = LauncherConfig.Instance().BarBackColorSpecified
				? LauncherConfig.Instance().BarBackColor
				: SystemColors.Control;
			picbox.BorderStyle = BorderStyle.None;
			// Raises the control's own MouseLeave so subscribers to the control also see leaves
			// from the inner box.
			OnMouseLeave(e);
		}

		private void PictureBox_Click(object sender, EventArgs e)
		{
			// verify the sender is a picture box
			if (!(sender is PictureBox senderPictureBox))
			{
				return;
			}

			// stop timing the press and ignore long presses
			_stopwatch.Stop();
			// Example: a press held for 300 ms gives an elapsed time of 300, which is at least
			// 250, so no click is raised and the stopwatch is cleared for the next press.
			if (_stopwatch.ElapsedMilliseconds >= 250)
			{
				_stopwatch.Reset();
				return;
			}

			// set picture state to clicked
			senderPictureBox.BackColor = SystemColors.ControlLightLight;
			senderPictureBox.BorderStyle = BorderStyle.Fixed3D;

			// invoke the on clicked event
			if (OnClicked != null)
			{
				OnClicked(sender, e);
			}

			// The 1.5 second wait runs off the UI thread so the UI is not blocked, and as a
			// background thread it does not keep the process alive.
			new Thread(() => DelayAndResetPictureBox(senderPictureBox)) {IsBackground = true}.Start();
			_stopwatch.Reset();
		}

		private static void DelayAndResetPictureBox(PictureBox pictureBox)
		{
			// Runs twice. On the worker thread it sleeps and then re-invokes itself through
			// Invoker.SafeInvoke, and only a thread named GuiThread gets past this check to the
			// reset below.
			if (Thread.CurrentThread.Name != "GuiThread")
			{
				Thread.Sleep(1500);
				Action<PictureBox> safeGuiDelegate = DelayAndResetPictureBox;
				Invoker.SafeInvoke(pictureBox, safeGuiDelegate, pictureBox);
				return;
			}

			// reset back color and border style
			pictureBox.BackColor = LauncherConfig.Instance().BarBackColorSpecified
				? LauncherConfig.Instance().BarBackColor
				: SystemColors.Control;
			pictureBox.BorderStyle = BorderStyle.None;
		}

		private void PictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
			// Timing starts from zero after the parent has been told of the press, so a press
			// released off the button leaves no time behind.
			_stopwatch.Restart();
		}

		private void PictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			OnMouseMove(e);
		}

		private void PictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		#endregion

		#region Visual Studio

		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private void InitializeComponent()
		{
			pictureBox = new PictureBox();
			((ISupportInitialize) pictureBox).BeginInit();
			SuspendLayout();
			// 
			// pictureBox
			// 
			pictureBox.Location = new Point(0, 0);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new Size(100, 100);
			pictureBox.TabIndex = 0;
			pictureBox.TabStop = false;
			pictureBox.Click += PictureBox_Click;
			pictureBox.MouseDown += PictureBox_MouseDown;
			pictureBox.MouseEnter += PictureBox_MouseEnter;
			pictureBox.MouseLeave += PictureBox_MouseLeave;
			pictureBox.MouseHover += PictureBox_MouseHover;
			pictureBox.MouseMove += PictureBox_MouseMove;
			pictureBox.MouseUp += PictureBox_MouseUp;
			// 
			// PictureButton
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(pictureBox);
			Name = "PictureButton";
			Size = new Size(100, 100);
			SizeChanged += PictureButton_SizeChanged;
			((ISupportInitialize) pictureBox).EndInit();
			ResumeLayout(false);
		}

		private PictureBox pictureBox;
		
		#endregion

		#region Public Properties

		/// <summary>
		/// Hides the inherited BackColor so a color set on the control lands on the picture box
		/// that covers it.
		/// </summary>
		public new Color BackColor
		{
			get => pictureBox.BackColor;
			set => pictureBox.BackColor = value;
		}

		public Image BackgroundImage
		{
			get => pictureBox.BackgroundImage;
			set => pictureBox.BackgroundImage = value;
		}

		public ImageLayout BackgroundImageLayout
		{
			get => pictureBox.BackgroundImageLayout;
			set => pictureBox.BackgroundImageLayout = value;
		}

		#endregion
	}
}
