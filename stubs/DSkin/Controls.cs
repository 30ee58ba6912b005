// Stand-in for DSkin's controls (the DSkin library is not served by any registry), each a small
// working control on plain Windows Forms. Style settings (colours, images, radii, effects) are
// kept and drawn plainly where drawn at all.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>Border colours of a panel or list; Empty or Transparent sides are not drawn.</summary>
    public class Borders
    {
        public Color LeftColor { get; set; }
        public Color TopColor { get; set; }
        public Color RightColor { get; set; }
        public Color BottomColor { get; set; }
        public Color AllColor
        {
            get { return LeftColor; }
            set { LeftColor = TopColor = RightColor = BottomColor = value; }
        }

        internal void Draw(Graphics g, Rectangle r)
        {
            DrawSide(g, LeftColor, r.Left, r.Top, r.Left, r.Bottom - 1);
            DrawSide(g, TopColor, r.Left, r.Top, r.Right - 1, r.Top);
            DrawSide(g, RightColor, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            DrawSide(g, BottomColor, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
        }

        private static void DrawSide(Graphics g, Color color, int x1, int y1, int x2, int y2)
        {
            if (color.A == 0) return;
            using (Pen pen = new Pen(color))
            {
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }
    }

    public class DSkinPanel : Panel
    {
        public DSkinPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Borders Borders { get; } = new Borders();
        public Image RightBottom { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Borders.Draw(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>A label that sizes itself to its text.</summary>
    public class DSkinLabel : Label
    {
        public DSkinLabel()
        {
            AutoSize = true;
        }

        public Color EffectColor { get; set; }
        public int EffectValue { get; set; }
        public TextEffects TextEffect { get; set; }
    }

    /// <summary>A button painted in its base colour (hover and press colours while pointed at or
    /// pressed), with its image, border and centred text.</summary>
    public class DSkinButton : Button
    {
        private bool hover;
        private bool pressed;

        public bool AdaptImage { get; set; }
        public Color BaseColor { get; set; } = Color.FromArgb(30, 136, 229);
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; } = 1;
        public ButtonStyles ButtonStyle { get; set; }
        public bool DrawDisabled { get; set; }
        public Color HoverColor { get; set; }
        public Image HoverImage { get; set; }
        public bool IsPureColor { get; set; }
        public Image NormalImage { get; set; }
        public Color PressColor { get; set; }
        public Image PressedImage { get; set; }
        public int Radius { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public bool ShowButtonBorder { get; set; }
        public int TextPadding { get; set; }
        public TextEffects TextEffect { get; set; }

        /// <summary>Raises Click whether or not the button is shown yet.</summary>
        public new void PerformClick()
        {
            // Button.PerformClick raises Click only when the button can be selected; this one
            // always calls OnClick.
            OnClick(EventArgs.Empty);
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Control back = Parent;
            while (back != null && back.BackColor.A < 255) back = back.Parent;
            e.Graphics.Clear(back?.BackColor ?? SystemColors.Control);
            Color color = pressed && PressColor.A > 0 ? PressColor : hover && HoverColor.A > 0 ? HoverColor : BaseColor;
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            Image image = pressed && PressedImage != null ? PressedImage : hover && HoverImage != null ? HoverImage : NormalImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            if (ShowButtonBorder && ButtonBorderColor.A > 0)
            {
                using (Pen pen = new Pen(ButtonBorderColor, ButtonBorderWidth))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A text box that shows its WaterText while it is empty.</summary>
    public class DSkinTextBox : TextBox
    {
        private readonly Label water = new Label { AutoSize = true, ForeColor = Color.DarkGray, Cursor = Cursors.IBeam };
        private bool focusHideWaterText;

        public DSkinTextBox()
        {
            water.MouseDown += (s, e) => Focus();
            Controls.Add(water);
        }

        public bool BitmapCache { get; set; }
        public Color BorderColor { get; set; }
        public bool FocusBorderBold { get; set; }
        public Color FocusedBorderColor { get; set; }
        public Color HoverBorderColor { get; set; }
        public Color TransparencyKey { get; set; }
        public bool FocusHideWaterText { get { return focusHideWaterText; } set { focusHideWaterText = value; ShowWater(); } }
        public Font WaterFont { get { return water.Font; } set { water.Font = value; } }
        public string WaterText { get { return water.Text; } set { water.Text = value; ShowWater(); } }
        public Point WaterTextOffset { get { return water.Location; } set { water.Location = value; } }

        private void ShowWater()
        {
            water.BackColor = BackColor;
            water.Visible = TextLength == 0 && !(FocusHideWaterText && Focused);
        }

        protected override void OnTextChanged(EventArgs e) { ShowWater(); base.OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e) { ShowWater(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { ShowWater(); base.OnLostFocus(e); }
        protected override void OnBackColorChanged(EventArgs e) { ShowWater(); base.OnBackColorChanged(e); }
    }

    /// <summary>A scrolling list of DirectUI items, one under another; Items are its controls.</summary>
    public class DSkinListBox : FlowLayoutPanel, ISupportInitialize
    {
        public DSkinListBox()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public ControlCollection Items => Controls;
        public object DataSource { get; set; }
        public Borders Borders { get; } = new Borders();
        public int ScrollBarWidth { get; set; }
        public double Value { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Borders.Draw(e.Graphics, ClientRectangle);
        }
    }

    public class DSkinToolTip : ToolTip
    {
        public DSkinToolTip(IContainer container) : base(container) { }

        /// <summary>Kept only: the tip is drawn by ToolTip itself.</summary>
        public new bool OwnerDraw { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public Color TipFore { get { return ForeColor; } set { ForeColor = value; } }
        public Font TitleFont { get; set; }

        /// <summary>Shows the text at the control for AutoPopDelay milliseconds.</summary>
        public new void Show(string text, IWin32Window window)
        {
            Show(text, window, 0, ((Control)window).Height, AutoPopDelay);
        }
    }

    [Flags]
    public enum KeyModifiers { None = 0, Alt = 1, Control = 2, Shift = 4, Windows = 8 }

    public class HotKeyEventArgs : EventArgs { }

    /// <summary>Raises HotKeyTrigger when Key is pressed with KeyModifier in this program, while
    /// Enabled.</summary>
    public class DSkinHotKey : Component, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;
        private bool enabled;
        private bool keyDownTaken;

        public DSkinHotKey(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler<HotKeyEventArgs> HotKeyTrigger;
        public Keys Key { get; set; }
        public KeyModifiers KeyModifier { get; set; }
        public object Tag { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == enabled) return;
                enabled = value;
                if (value) Application.AddMessageFilter(this);
                else Application.RemoveMessageFilter(this);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (((Keys)(int)m.WParam & Keys.KeyCode) != Key)
                return false;
            // The hot key takes the whole press: its key-up reaches no control either.
            if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                bool taken = keyDownTaken;
                keyDownTaken = false;
                return taken;
            }
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                return false;
            Keys modifiers = (KeyModifier.HasFlag(KeyModifiers.Alt) ? Keys.Alt : Keys.None)
                | (KeyModifier.HasFlag(KeyModifiers.Control) ? Keys.Control : Keys.None)
                | (KeyModifier.HasFlag(KeyModifiers.Shift) ? Keys.Shift : Keys.None);
            if (Control.ModifierKeys != modifiers)
                return false;
            keyDownTaken = true;
            HotKeyTrigger?.Invoke(this, new HotKeyEventArgs());
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            Enabled = false;
            base.Dispose(disposing);
        }
    }

    /// <summary>A ring of circles, one of them lit and moving round while the indicator runs.</summary>
    public class DSkinProgressIndicator : Control
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private int lit;

        public DSkinProgressIndicator()
        {
            DoubleBuffered = true;
            timer.Tick += (s, e) => { lit = (lit + 1) % NumberOfCircles; Invalidate(); };
        }

        public int AnimationSpeed { get { return timer.Interval; } set { timer.Interval = value; } }
        public bool AutoStart { get { return timer.Enabled; } set { timer.Enabled = value; } }
        public Color CircleColor { get; set; } = Color.FromArgb(30, 136, 229);
        public float CircleSize { get; set; } = 1F;
        public int NumberOfCircles { get; set; } = 8;
        public float Percentage { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float radius = Math.Min(Width, Height) / 2F;
            float dot = radius / 3F * CircleSize;
            for (int i = 0; i < NumberOfCircles; i++)
            {
                double angle = 2 * Math.PI * i / NumberOfCircles;
                float x = radius + (float)Math.Cos(angle) * (radius - dot) - dot / 2;
                float y = radius + (float)Math.Sin(angle) * (radius - dot) - dot / 2;
                int alpha = 255 - 200 * ((lit - i + NumberOfCircles) % NumberOfCircles) / NumberOfCircles;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, CircleColor)))
                {
                    e.Graphics.FillEllipse(brush, x, y, dot, dot);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DSkinPictureBox : PictureBox
    {
        public Image[] Images { get; set; }
    }
}
