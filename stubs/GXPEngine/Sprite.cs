// Stand-in for GXPEngine (no registry serves the engine and its native parts can't run here):
// sprites, animation sprites and EasyDraw canvases, drawn with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace GXPEngine
{
    public class Sprite : GameObject
    {
        static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        public bool visible = true;
        public float alpha = 1;
        internal readonly Bitmap image;
        internal int frameWidth, frameHeight;
        float red = 1, green = 1, blue = 1;

        /// <summary>
        /// In this stub keepInCache is ignored: each file's bitmap is cached and shared for the
        /// rest of the program. GXPEngine instead frees a texture that is not kept in cache once no
        /// sprite uses it.
        /// </summary>
        public Sprite(string filename, bool keepInCache = false, bool addCollider = true) : this(Load(filename), addCollider)
        {
        }

        internal Sprite(Bitmap image, bool addCollider) : base(addCollider)
        {
            this.image = image;
            frameWidth = image.Width;
            frameHeight = image.Height;
        }

        static Bitmap Load(string filename)
        {
            Bitmap image;
            if (!images.TryGetValue(filename, out image)) images[filename] = image = new Bitmap(filename);
            return image;
        }

        public int width
        {
            get { return (int)(frameWidth * Math.Abs(scale)); }
        }

        public int height
        {
            get { return (int)(frameHeight * Math.Abs(scale)); }
        }

        public void SetOrigin(float x, float y)
        {
            originX = x;
            originY = y;
        }

        public void SetColor(float r, float g, float b)
        {
            red = Math.Min(r, 1);
            green = Math.Min(g, 1);
            blue = Math.Min(b, 1);
        }

        internal override RectangleF FrameBox()
        {
            return new RectangleF(-originX, -originY, frameWidth, frameHeight);
        }

        internal virtual int FrameIndex()
        {
            return 0;
        }

        internal override void Draw(Graphics graphics)
        {
            if (!visible || alpha <= 0) return;
            float[] m = WorldMatrix();
            using (System.Drawing.Drawing2D.Matrix transform = new System.Drawing.Drawing2D.Matrix(m[0], m[1], m[2], m[3], m[4], m[5]))
            {
                graphics.Transform = transform;
            }
            int columns = image.Width / frameWidth;
            Rectangle source = new Rectangle(FrameIndex() % columns * frameWidth, FrameIndex() / columns * frameHeight, frameWidth, frameHeight);
            RectangleF target = FrameBox();
            if (alpha >= 1 && red >= 1 && green >= 1 && blue >= 1)
            {
                graphics.DrawImage(image, target, source, GraphicsUnit.Pixel);
                return;
            }
            using (ImageAttributes tint = new ImageAttributes())
            {
                tint.SetColorMatrix(new ColorMatrix { Matrix00 = red, Matrix11 = green, Matrix22 = blue, Matrix33 = alpha });
                graphics.DrawImage(image, Rectangle.Round(target), source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, tint);
            }
        }
    }

    public class AnimationSprite : Sprite
    {
        protected byte _animationDelay = 1;
        readonly int frames;
        int frame, cycleStart, cycleCount;
        float counter;

        public AnimationSprite(string filename, int cols, int rows, int frames = -1, bool keepInCache = false, bool addCollider = true)
            : base(filename, keepInCache, addCollider)
        {
            frameWidth = image.Width / cols;
            frameHeight = image.Height / rows;
            this.frames = frames < 0 ? cols * rows : frames;
            cycleCount = this.frames;
        }

        public int currentFrame
        {
            get { return frame; }
            set { frame = Math.Max(0, Math.Min(frames - 1, value)); }
        }

        public void Animate(float step = 1)
        {
            counter += step;
            while (counter >= _animationDelay)
            {
                counter -= _animationDelay;
                currentFrame = frame < cycleStart || frame + 1 >= cycleStart + cycleCount ? cycleStart : frame + 1;
            }
        }

        public void SetCycle(int start, int count = 1, byte delay = 255, bool switchFrame = true)
        {
            cycleStart = start;
            cycleCount = count;
            if (delay != 255) _animationDelay = delay;
            if (switchFrame && (frame < start || frame >= start + count)) currentFrame = start;
        }

        internal override int FrameIndex()
        {
            return frame;
        }
    }

    public enum CenterMode
    {
        Min,
        Center,
        Max
    }

    public class EasyDraw : Sprite
    {
        readonly Graphics canvas;
        Font font = SystemFonts.DefaultFont;
        Brush brush = Brushes.White;
        CenterMode horizontal = CenterMode.Min, vertical = CenterMode.Min;

        public EasyDraw(int width, int height, bool addCollider = true) : base(new Bitmap(width, height), addCollider)
        {
            canvas = Graphics.FromImage(image);
            canvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        }

        public void TextFont(Font font)
        {
            this.font = font;
        }

        public void TextAlign(CenterMode horizontal, CenterMode vertical)
        {
            this.horizontal = horizontal;
            this.vertical = vertical;
        }

        public void Fill(Color color, int alpha = 255)
        {
            brush = new SolidBrush(Color.FromArgb(alpha, color));
        }

        public void ClearTransparent()
        {
            canvas.Clear(Color.Transparent);
        }

        public void Text(string text, float x, float y)
        {
            SizeF size = canvas.MeasureString(text, font);
            canvas.DrawString(text, font, brush, x - Offset(horizontal, size.Width), y - Offset(vertical, size.Height));
        }

        public void Text(string text, bool clear = false)
        {
            if (clear) ClearTransparent();
            Text(text, Offset(horizontal, image.Width), Offset(vertical, image.Height));
        }

        static float Offset(CenterMode mode, float size)
        {
            return mode == CenterMode.Min ? 0 : mode == CenterMode.Center ? size / 2 : size;
        }
    }
}
