// Stand-in for DSkin's DSkinForm (the DSkin library is not served by any registry): a borderless
// form that draws its own caption bar, caption text and close box on plain Windows Forms. The
// other style settings (animation, shadow, ...) are kept and not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Forms
{
    public enum AnimationTypes { Custom, GradualCurtainEffect }

    /// <summary>A caption button's colours and size.</summary>
    public class SystemButton
    {
        public Color HoverBackColor { get; set; }
        public Color NormalColor { get; set; } = Color.White;
        public Color PressBackColor { get; set; }
        public Size Size { get; set; } = new Size(25, 25);
    }

    public class DSkinForm : Form
    {
        public DSkinForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            DoubleBuffered = true;
        }

        public AnimationTypes AnimationType { get; set; }
        public int BorderWidth { get; set; }
        public bool CanResize { get; set; }
        public Color[] CaptionBackColors { get; set; }
        public int CaptionHeight { get; set; } = 25;
        public Font CaptionFont { get; set; }
        public SystemButton CloseBox { get; } = new SystemButton();
        public SystemButton MaxBox { get; } = new SystemButton();
        public SystemButton MinBox { get; } = new SystemButton();
        public SystemButton NormalBox { get; } = new SystemButton();
        public bool DoubleClickMaximized { get; set; }
        public bool DragChangeBackImage { get; set; }
        public bool DrawIcon { get; set; }
        public bool EnableAnimation { get; set; }
        public Color ShadowColor { get; set; }
        public bool ShowShadow { get; set; }
        public int ShadowWidth { get; set; }
        public Point SystemButtonsOffset { get; set; }
        public bool ActiveFocus { get; set; }
        public bool ShowSystemButtons { get; set; } = true;

        private Rectangle CloseBoxBounds => new Rectangle(Width - CloseBox.Size.Width - SystemButtonsOffset.X, SystemButtonsOffset.Y, CloseBox.Size.Width, CloseBox.Size.Height);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color back = CaptionBackColors != null && CaptionBackColors.Length > 0 ? CaptionBackColors[0] : BackColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, 0, 0, Width, CaptionHeight);
            }
            Font font = CaptionFont ?? Font;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(8, 0, Width - 16, CaptionHeight), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (ShowSystemButtons)
            {
                TextRenderer.DrawText(e.Graphics, "×", font, CloseBoxBounds, CloseBox.NormalColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ShowSystemButtons && CloseBoxBounds.Contains(e.Location))
            {
                Close();
            }
        }
    }
}
