/*
 * A light indicator control that paints a single image from one of two image lists, chosen by
 * BulbSize. When off it paints image 0; when on it uses BulbColor's enum value (1–4) as the index.
 * Each setter returns early if the value is unchanged. Otherwise it invalidates the parent's area
 * under the control, then the control itself, so the transparent background is repainted from the
 * parent. The control's size always follows the image size of the selected list.
 */
using System.Windows.Forms;
using System.Drawing;


namespace GARSAREX
{
	public class LEDLight : UserControl
	{
		private ledSize size;
		private bool onOff;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListLarge;
		private ledColor onImage = ledColor.Green;
		private System.Windows.Forms.ImageList imageListSmall;

		public LEDLight()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Create defaults
			DoubleBuffered = true;

			// A transparent back color shows the parent's painting behind the bulb, which is why
			// the setters also invalidate the parent.
			BackColor = Color.Transparent;

			// Must follow InitializeComponent, which creates the image lists. The size field
			// defaults to Large, the first enum value.
			AdjustSize();
		}

		private void AdjustSize()
		{
			if (size == ledSize.Large)
				Size = imageListLarge.ImageSize;
			else
				Size = imageListSmall.ImageSize;
		}
		public enum ledSize
		{
			Large,
			Small
		}

		/// <summary>
		/// The values double as image-list indices 1–4; index 0 is the unlit image.
		/// </summary>
		public enum ledColor
		{
			Red = 1,
			Yellow = 2,
			Green = 3,
			Blue = 4
		}

		public bool On
		{

			get
			{
				return onOff;
			}
			set
			{
				if (onOff == value)
					return;

				onOff = value;

				if (Parent != null)
				{
					// Location is in the parent's coordinates, so this rectangle is the patch of
					// the parent under the control; the true argument repaints child controls
					// there too.
					Rectangle rc = new Rectangle(Location, Size);
					Parent.Invalidate(rc, true);
				}

				Invalidate();

			}
		}

		public ledColor BulbColor
		{

			get
			{
				return onImage;
			}
			set
			{
				if (onImage == value)
					return;

				onImage = value;

				if (Parent != null)
				{
					Rectangle rc = new Rectangle(Location, Size);
					Parent.Invalidate(rc, true);
				}

				Invalidate();

			}
		}

		public ledSize BulbSize
		{

			get
			{
				return size;
			}
			set
			{
				if (size == value)
					return;

				size = value;

				// The size is changed first, so the parent rectangle invalidated below uses the
				// new dimensions.
				AdjustSize();

				if (Parent != null)
				{
					Rectangle rc = new Rectangle(Location, Size);
					Parent.Invalidate(rc, true);
				}

				Invalidate();

			}
		}


		private void LEDLight_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// For example, on with Blue draws image 4, and off draws image 0 whatever the color.
			if (size == ledSize.Large)
				g.DrawImage(imageListLarge.Images[onOff ? (int)onImage : 0], ClientRectangle);
			else
				g.DrawImage(imageListSmall.Images[onOff ? (int)onImage : 0], ClientRectangle);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LEDLight));
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// imageListLarge
			// 
			imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
			imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
			imageListLarge.Images.SetKeyName(0, "Image5.png");
			imageListLarge.Images.SetKeyName(1, "Image1.png");
			imageListLarge.Images.SetKeyName(2, "Image3.png");
			imageListLarge.Images.SetKeyName(3, "Image2.png");
			imageListLarge.Images.SetKeyName(4, "Image4.png");
			// 
			// imageListSmall
			// 
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSmall.Images.SetKeyName(0, "Image5a.png");
			this.imageListSmall.Images.SetKeyName(1, "Image1a.png");
			this.imageListSmall.Images.SetKeyName(2, "Image3a.png");
			this.imageListSmall.Images.SetKeyName(3, "Image2a.png");
			this.imageListSmall.Images.SetKeyName(4, "Image4a.png");
			// 
			// LEDLight
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "LEDLight";
			this.Size = new System.Drawing.Size(21, 21);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.LEDLight_Paint);
			this.ResumeLayout(false);

		}

	}
}
