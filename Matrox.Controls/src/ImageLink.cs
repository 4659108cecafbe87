using System;
using System.Drawing;
using System.Windows.Forms;

namespace Matrox.Controls
{
	/// <summary>
	/// A clickable link made of an optional image and an underlined text, used for the task links
	/// of the program's forms and panels. Clicking it, or pressing Enter or Space while it has the
	/// focus, raises Click; a disabled link is greyed and raises nothing.
	/// </summary>
	public class ImageLink : Control
	{
		private const int mImageTextGap = 4;
		private Image mImage;

		public ImageLink()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
			Cursor = Cursors.Hand;
			TabStop = true;
		}

		/// <summary>The image drawn at the left of the text; null draws the text alone.</summary>
		public Image Image
		{
			get
			{
				return mImage;
			}
			set
			{
				mImage = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int x = 0;
			if (mImage != null)
			{
				e.Graphics.DrawImage(mImage, 0, (Height - mImage.Height) / 2, mImage.Width, mImage.Height);
				x = mImage.Width + mImageTextGap;
			}
			Rectangle textBounds = new Rectangle(x, 0, Math.Max(0, Width - x), Height);
			Color color = Enabled ? Color.FromArgb(0, 70, 213) : SystemColors.GrayText;
			using (Font font = new Font(Font, Enabled ? FontStyle.Underline : FontStyle.Regular))
			{
				TextRenderer.DrawText(e.Graphics, Text, font, textBounds, color,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
			}
			if (Focused && ShowFocusCues)
				ControlPaint.DrawFocusRectangle(e.Graphics, textBounds);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
				OnClick(EventArgs.Empty);
		}

		protected override void OnClick(EventArgs e)
		{
			if (Enabled)
				base.OnClick(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
	}
}
