/*
 * Shows an LED bulb as a bitmap taken from one of two image lists, chosen by BulbSize. Image 0 is
 * drawn when off; when on, the index is the numeric value of BulbColor (1–4). When the control is
 * disabled, the same image is drawn with its alpha halved through a colour matrix. The On,
 * BulbColor and BulbSize setters act only on a real change; they invalidate the parent area under
 * the control and then the control itself, and BulbSize also resizes the control to the image
 * size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace PowerWaveManager.CustomControls
{
    public class LEDLight : UserControl
    {
        public enum ledSize
        {
            Large,
            Small
        }
        /// <summary>
        /// The numeric values double as image list indices; 0 is left for the off image, so the
        /// values must stay in step with the images loaded in InitializeComponent.
        /// </summary>
        public enum ledColor
        {
            Red = 1,
            Yellow = 2,
            Green = 3,
            Blue = 4
        }

        private ledSize size = ledSize.Large;
        private ledColor onImage = ledColor.Green;
        private bool onOff = false;

        /// <summary>
        /// Image attributes applied only when drawing in the disabled state.
        /// </summary>
        private ImageAttributes disabledIa;

        private IContainer components;
        private ImageList imageListLarge;
        private ImageList imageListSmall;

        public LEDLight()
        {
            InitializeComponent();

            // Identity matrix except the alpha row, which scales alpha by 0.5 and leaves the
            // colours unchanged.
            var matrix = new ColorMatrix(
            new float[][]
            {
                                              new float[]{1,0,0,0,0},
                                              new float[]{0,1,0,0,0},
                                              new float[]{0,0,1,0,0},
                                              new float[]{0,0,0,.5f,0},
                                              new float[]{0,0,0,0,1}
            });
            disabledIa = new ImageAttributes();
            disabledIa.SetColorMatrix(matrix);

            DoubleBuffered = true;
            // With a transparent background the parent's pixels show through, which is why the
            // setters also invalidate the parent area beneath the control.
            BackColor = Color.Transparent;
            // Must run after InitializeComponent, because the image lists it reads are created
            // there; it replaces the designer's 21x21 size.
            AdjustSize();
        }


        public bool On
        {
            get
            {
                return onOff;
            }
            set
            {
                if (onOff != value)
                {
                    onOff = value;
                    if (Parent != null)
                    {
                        Rectangle rect = new Rectangle(Location, Size);
                        // Repaints the parent region under the control, including child controls,
                        // so the transparent background is redrawn before the new bulb image.
                        this.Parent.Invalidate(rect, true);
                    }
                    Invalidate();
                }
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
                if (onImage != value)
                {
                    onImage = value;
                    if (Parent != null)
                    {
                        Rectangle rect = new Rectangle(Location, Size);
                        this.Parent.Invalidate(rect, true);
                    }
                    Invalidate();
                }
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
                if (size != value)
                {
                    size = value;
                    // Resizing happens before the rectangle is built, so the parent invalidation
                    // covers the new size.
                    AdjustSize();
                    if (Parent != null)
                    {
                        Rectangle rect = new Rectangle(Location, Size);
                        this.Parent.Invalidate(rect, true);
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Makes the control exactly the size of one image in the selected list, so images drawn at
        /// the origin fill it.
        /// </summary>
        private void AdjustSize()
        {
            if (size == ledSize.Large)
            {
                Size = imageListLarge.ImageSize;
            }
            else
            {
                Size = imageListSmall.ImageSize;
            }
        }


        private void LEDLight_Paint(object sender, PaintEventArgs e)
        {

            Graphics grfx = e.Graphics;

            int graphicsX = 0;
            int graphicsY = 0;
            // Stays 0 (the off image) unless the bulb is on.
            int onGraphic = 0;

            if (Enabled)
            {
                if (size == ledSize.Large)
                {
                    if (onOff)
                    {
                        onGraphic = (int)onImage;
                    }
                    grfx.DrawImageUnscaled(imageListLarge.Images[onGraphic], graphicsX, graphicsY);
                }

                else
                {
                    if (onOff)
                    {
                        onGraphic = (int)onImage;
                    }
                    grfx.DrawImageUnscaled(imageListSmall.Images[onGraphic], graphicsX, graphicsY);

                }
            }
            else
            {
                if (size == ledSize.Large)
                {
                    if (onOff)
                    {
                        onGraphic = (int)onImage;
                    }

                    // Uses the DrawImage overload that takes ImageAttributes, with identical
                    // source and destination sizes so no scaling happens, only the alpha change.
                    grfx.DrawImage(imageListLarge.Images[onGraphic],
                     new Rectangle(0, 0, imageListLarge.ImageSize.Width, imageListLarge.ImageSize.Height), 0, 0, imageListLarge.ImageSize.Width, imageListLarge.ImageSize.Height, GraphicsUnit.Pixel, disabledIa);

                }

                else
                {

                    if (onOff)
                    {
                        onGraphic = (int)onImage;
                    }

                    grfx.DrawImage(imageListSmall.Images[onGraphic],
                     new Rectangle(0, 0, imageListSmall.ImageSize.Width, imageListSmall.ImageSize.Height), 0, 0, imageListSmall.ImageSize.Width, imageListSmall.ImageSize.Height, GraphicsUnit.Pixel, disabledIa);

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads both image streams from the control's resources and tags five images in each list;
        /// the index order is what the paint code relies on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LEDLight));
            imageListLarge = new ImageList(components);
            imageListSmall = new ImageList(components);
            SuspendLayout();
            // 
            // imageListLarge
            // 
            imageListLarge.ImageStream = (ImageListStreamer)resources.GetObject("imageListLarge.ImageStream");
            imageListLarge.TransparentColor = Color.Transparent;
            imageListLarge.Images.SetKeyName(0, "Image5.png");
            imageListLarge.Images.SetKeyName(1, "Image1.png");
            imageListLarge.Images.SetKeyName(2, "Image3.png");
            imageListLarge.Images.SetKeyName(3, "Image2.png");
            imageListLarge.Images.SetKeyName(4, "Image4.png");
            // 
            // imageListSmall
            // 
            imageListSmall.ImageStream = (ImageListStreamer)resources.GetObject("imageListSmall.ImageStream");
            imageListSmall.TransparentColor = Color.Transparent;
            imageListSmall.Images.SetKeyName(0, "Image5a.png");
            imageListSmall.Images.SetKeyName(1, "Image1a.png");
            imageListSmall.Images.SetKeyName(2, "Image3a.png");
            imageListSmall.Images.SetKeyName(3, "Image2a.png");
            imageListSmall.Images.SetKeyName(4, "Image4a.png");
            // 
            // LEDLight
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "LEDLight";
            Size = new Size(21, 21);
            Paint += new PaintEventHandler(LEDLight_Paint);
            ResumeLayout(false);
        }
    }
}
