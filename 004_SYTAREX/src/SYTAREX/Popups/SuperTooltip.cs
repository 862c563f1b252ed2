/*
 * Tooltip component for controls, tool strip items and menus alike. Each target's text and image
 * are kept in a table; the first Set call for a target hooks its mouse events. Entering a target
 * with a text or an image starts the timer: after InitialDelay the tip window opens below the
 * pointer, and after ShowDelay more it closes again. Leaving or pressing on the target closes it
 * at once. Tip texts may be marked "$ID fallback"; Localize rewrites them through zennoNia.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Popups
{
	public class SuperTooltip : Component, ILocalize
	{
		private class TipInfo
		{
			public string Text = "";
			public Image Image;
		}

		// Private Variables
		private Dictionary<Component, TipInfo> mTips = new Dictionary<Component, TipInfo>();
		private System.Windows.Forms.Timer mTimer = new System.Windows.Forms.Timer();
		private TipWindow mWindow;
		private Component mTarget;
		private int _InitialDelay = 500;
		private int _ShowDelay = 5000;

		public SuperTooltip()
		{
			mTimer.Tick += new EventHandler(mTimer_Tick);
		}

		public SuperTooltip(IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>
		/// Milliseconds the pointer rests on a target before its tip opens.
		/// </summary>
		public int InitialDelay
		{
			get { return _InitialDelay; }
			set { _InitialDelay = value; }
		}
		/// <summary>
		/// Milliseconds an open tip stays up.
		/// </summary>
		public int ShowDelay
		{
			get { return _ShowDelay; }
			set { _ShowDelay = value; }
		}

		public void SetToolTip(Component target, string text)
		{
			GetTip(target).Text = (text == null) ? "" : text;
		}

		public void SetToolTipImage(Component target, Image image)
		{
			GetTip(target).Image = image;
		}

		public void Localize(zennoNia Service)
		{
			foreach (TipInfo tip in mTips.Values)
				tip.Text = Service.GetLocalizedString(tip.Text);
		}

		private TipInfo GetTip(Component target)
		{
			TipInfo tip;
			if (!mTips.TryGetValue(target, out tip))
			{
				tip = new TipInfo();
				mTips.Add(target, tip);
				if (target is Control)
				{
					((Control)target).MouseEnter += new EventHandler(Target_MouseEnter);
					((Control)target).MouseLeave += new EventHandler(Target_MouseLeave);
					((Control)target).MouseDown += new MouseEventHandler(Target_MouseDown);
				}
				else if (target is ToolStripItem)
				{
					((ToolStripItem)target).MouseEnter += new EventHandler(Target_MouseEnter);
					((ToolStripItem)target).MouseLeave += new EventHandler(Target_MouseLeave);
					((ToolStripItem)target).MouseDown += new MouseEventHandler(Target_MouseDown);
				}
			}
			return tip;
		}

		private void Target_MouseEnter(object sender, EventArgs e)
		{
			HideTip();
			TipInfo tip = mTips[(Component)sender];
			if (tip.Text.Length == 0 && tip.Image == null) return;

			mTarget = (Component)sender;
			mTimer.Interval = Math.Max(1, _InitialDelay);
			mTimer.Start();
		}

		private void Target_MouseLeave(object sender, EventArgs e)
		{
			HideTip();
		}

		private void Target_MouseDown(object sender, MouseEventArgs e)
		{
			HideTip();
		}

		/// <summary>
		/// The first tick opens the tip and rearms the timer with ShowDelay; the second closes it.
		/// </summary>
		private void mTimer_Tick(object sender, EventArgs e)
		{
			mTimer.Stop();
			if (mWindow != null && mWindow.Visible)
			{
				HideTip();
				return;
			}
			if (mTarget == null) return;

			if (mWindow == null) mWindow = new TipWindow();
			TipInfo tip = mTips[mTarget];
			mWindow.ShowTip(tip.Text, tip.Image, new Point(Cursor.Position.X, Cursor.Position.Y + 20));
			mTimer.Interval = Math.Max(1, _ShowDelay);
			mTimer.Start();
		}

		private void HideTip()
		{
			mTimer.Stop();
			mTarget = null;
			if (mWindow != null && mWindow.Visible) mWindow.Hide();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mTimer.Dispose();
				if (mWindow != null) mWindow.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Borderless window that never takes the focus: a frame, the image at the left and the
		/// text beside it, sized to fit both.
		/// </summary>
		private class TipWindow : Form
		{
			private Image mImage;

			public TipWindow()
			{
				this.FormBorderStyle = FormBorderStyle.None;
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.Manual;
				this.TopMost = true;
				this.DoubleBuffered = true;
				this.BackColor = SystemColors.Info;
				this.ForeColor = SystemColors.InfoText;
				this.Font = new Font("Tahoma", 8.25F);
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			public void ShowTip(string text, Image image, Point location)
			{
				this.Text = text;
				mImage = image;
				Size sz = TextRenderer.MeasureText(text, this.Font);
				int w = sz.Width + 8;
				int h = sz.Height + 8;
				if (image != null)
				{
					w += image.Width + 4;
					h = Math.Max(h, image.Height + 8);
				}
				this.Bounds = new Rectangle(location, new Size(w, h));
				this.Show();
				this.Invalidate();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Graphics g = e.Graphics;
				int x = 4;
				g.DrawRectangle(SystemPens.InfoText, 0, 0, this.Width - 1, this.Height - 1);
				if (mImage != null)
				{
					g.DrawImage(mImage, 4, 4, mImage.Width, mImage.Height);
					x += mImage.Width + 4;
				}
				TextRenderer.DrawText(g, this.Text, this.Font, new Point(x, 4), this.ForeColor);
			}
		}
	}
}
