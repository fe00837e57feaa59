// Stand-in for the MetroFramework control library, which no package registry serves: each Metro
// control is the matching standard Windows Forms control with the members that Form1 calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle
    {
        Blue
    }

    public enum MetroThemeStyle
    {
        Light
    }

    public enum MetroLabelSize
    {
        Medium,
        Tall
    }

    public enum MetroLabelWeight
    {
        Light,
        Bold
    }
}

namespace MetroFramework.Forms
{
    /// <summary>
    /// A plain Form here; the library's MetroForm draws its own borderless window with a styled
    /// title bar.
    /// </summary>
    public class MetroForm : Form
    {
    }
}

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        /// <summary>
        /// Style and Theme are only stored and change nothing on screen, unlike the library, which
        /// restyles the button.
        /// </summary>
        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public bool UseSelectable { get; set; }
    }

    public class MetroListView : ListView
    {
        public MetroListView()
        {
            this.View = View.List;
        }

        public bool UseSelectable { get; set; }

        /// <summary>
        /// With OwnerDraw set, the items are still drawn the standard way.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }
    }

    public class MetroLabel : Label
    {
        private MetroLabelSize fontSize;

        private MetroLabelWeight fontWeight;

        public MetroLabel()
        {
            this.UpdateFont();
        }

        public MetroLabelSize FontSize
        {
            get
            {
                return this.fontSize;
            }
            set
            {
                this.fontSize = value;
                this.UpdateFont();
            }
        }

        public MetroLabelWeight FontWeight
        {
            get
            {
                return this.fontWeight;
            }
            set
            {
                this.fontWeight = value;
                this.UpdateFont();
            }
        }

        private void UpdateFont()
        {
            float size = this.fontSize == MetroLabelSize.Tall ? 18f : 14f;
            FontStyle style = this.fontWeight == MetroLabelWeight.Bold ? FontStyle.Bold : FontStyle.Regular;
            this.Font = new Font("Segoe UI", size, style, GraphicsUnit.Pixel);
        }
    }

    public class MetroTextBox : TextBox
    {
        public MetroButton CustomButton { get; } = new MetroButton();

        public bool UseSelectable { get; set; }

        /// <summary>
        /// The watermark properties are only stored, and no watermark is drawn, unlike the
        /// library's text box.
        /// </summary>
        public Color WaterMarkColor { get; set; }

        public Font WaterMarkFont { get; set; }
    }

    public class MetroTrackBar : TrackBar
    {
        public MetroTrackBar()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.AutoSize = false;
            this.TickStyle = TickStyle.None;
            this.ValueChanged += new EventHandler(this.MetroTrackBar_ValueChanged);
        }

        /// <summary>
        /// Raised whenever the value is moved, by the mouse, the keys or the program.
        /// </summary>
        public new event ScrollEventHandler Scroll;

        private void MetroTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (this.Scroll != null)
            {
                this.Scroll(this, new ScrollEventArgs(ScrollEventType.ThumbPosition, this.Value));
            }
        }
    }

    public class MetroToggle : CheckBox
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }
    }
}
