/*
 * A combo box that draws each item itself, as an upper-cased caption with an optional 100x75
 * thumbnail under it. DropDownItem scales its picture once when it is built, and OnDrawItem casts
 * every entry to DropDownItem, so only that type may be added as an item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelmeRia.Classes
{
	class ComboBoxImage : ComboBox
	{
		public ComboBoxImage()
		{
			// Sets the DrawMode to OwnerDrawFixed
			this.DrawMode = DrawMode.OwnerDrawFixed;
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Draws the background of the item.
			e.DrawBackground();
			// Draws the focus rectangle around the selected item.
			e.DrawFocusRectangle();

			// Rows are forced to 100 pixels, and both the caption and the 75-pixel-tall thumbnail
			// under it have to fit in that height.
			if (this.ItemHeight != 100)
				this.ItemHeight = 100;

			// Index is -1 when there is no item to paint, and then only the background and the
			// focus rectangle are drawn.
			if (this.Items.Count > 0 && e.Index >= 0)
			{
				DropDownItem item = (DropDownItem)this.Items[e.Index]; 

				using (SolidBrush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(item.Value.ToUpper(), e.Font, brush,
						e.Bounds.Left + 2, e.Bounds.Top);

				if (item.Img != null)
					e.Graphics.DrawImage(item.Img, e.Bounds.Left, e.Bounds.Top + e.Font.Height);
				base.OnDrawItem(e);
			}
		}
	}

	public class DropDownItem
	{
		public DropDownItem(string value, Image image)
		{
			Value = value;
			// A null image leaves Img null, and OnDrawItem then draws the caption only.
			if(image!=null)
				Img= ResizeImage(image, 100, 75);
			else
				Img = null;
		}
		public string Value { get; set; }
		public Image Img { get; set; }

		/// <summary>
		/// Stretches to the exact size without keeping the aspect ratio, so a 200x100 source
		/// becomes 100x75. It returns a new Bitmap and leaves the source untouched.
		/// </summary>
		private Image ResizeImage(Image image, int width, int height)
		{
			var destRect = new System.Drawing.Rectangle(0, 0, width, height);
			var destImage = new Bitmap(width, height);

			destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

			using (var graphics = Graphics.FromImage(destImage))
			{
				graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
				graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

				using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
				{
					// Mirroring the edge pixels keeps bicubic sampling at the border from blending
					// in empty pixels.
					wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
					graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
				}
			}

			return destImage;
		}
	}
}
