// Stand-in for DSkin's DirectUI items and style enums (the DSkin library is not served by any
// registry). DirectUI items are real controls here: the only item the program makes is a radio
// button, so the base item is one.
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.DirectUI
{
    public enum TextEffects { None, Forme, Glow, Shadow, Forg }

    public enum ButtonStyles { Style1, Style2, IMAGE_TEXT }

    public class DuiBaseControl : RadioButton
    {
    }

    /// <summary>A radio item, as wide as its text: checking one unchecks the others in its list.</summary>
    public class DuiRadioButton : DuiBaseControl
    {
        public DuiRadioButton()
        {
            AutoSize = true;
        }

        public Point TextOffset { get; set; }
    }
}

namespace DSkin.Common
{
    public enum RoundStyle { None, All }
}
