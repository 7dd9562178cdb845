// Stand-in for DevExpress DevExpress.Utils (paid control suite, not served by any registry): appearance settings (colours, font, alignment).

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Horizontal text alignment.</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    /// <summary>Which appearance settings are in use.</summary>
    public class AppearanceOptions
    {
        internal event EventHandler Changed;

        private bool useBackColor;
        private bool useBorderColor;
        private bool useFont;
        private bool useForeColor;
        private bool useTextOptions;

        public bool UseBackColor
        {
            get { return useBackColor; }
            set { useBackColor = value; OnChanged(); }
        }

        public bool UseBorderColor
        {
            get { return useBorderColor; }
            set { useBorderColor = value; OnChanged(); }
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; OnChanged(); }
        }

        public bool UseForeColor
        {
            get { return useForeColor; }
            set { useForeColor = value; OnChanged(); }
        }

        public bool UseTextOptions
        {
            get { return useTextOptions; }
            set { useTextOptions = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Text layout settings.</summary>
    public class TextOptions
    {
        internal event EventHandler Changed;

        private HorzAlignment hAlignment;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set
            {
                hAlignment = value;
                if (Changed != null)
                {
                    Changed(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>Colours, font and alignment of a control or of a part of it.</summary>
    public class AppearanceObject
    {
        /// <summary>Raised when any setting changes, so the owner can apply it.</summary>
        internal event EventHandler Changed;

        private Color backColor = Color.Empty;
        private Color borderColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        public AppearanceObject()
        {
            options.Changed += delegate { OnChanged(); };
            textOptions.Changed += delegate { OnChanged(); };
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; options.UseBackColor = true; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; options.UseBorderColor = true; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; options.UseForeColor = true; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; options.UseFont = true; }
        }

        public AppearanceOptions Options
        {
            get { return options; }
        }

        public TextOptions TextOptions
        {
            get { return textOptions; }
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        #region Applying to WinForms controls

        /// <summary>Copies the used font and colours onto a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (options.UseFont && font != null)
            {
                control.Font = font;
            }
            if (options.UseForeColor && !foreColor.IsEmpty)
            {
                control.ForeColor = foreColor;
            }
            if (options.UseBackColor && !backColor.IsEmpty)
            {
                // Controls such as TextBox refuse a transparent back colour.
                try
                {
                    control.BackColor = backColor;
                }
                catch (ArgumentException)
                {
                }
            }
        }

        /// <summary>The used horizontal alignment as a WinForms alignment.</summary>
        internal HorizontalAlignment GetHorizontalAlignment(HorizontalAlignment fallback)
        {
            if (!options.UseTextOptions)
            {
                return fallback;
            }
            switch (textOptions.HAlignment)
            {
                case HorzAlignment.Center:
                    return HorizontalAlignment.Center;
                case HorzAlignment.Far:
                    return HorizontalAlignment.Right;
                case HorzAlignment.Near:
                    return HorizontalAlignment.Left;
                default:
                    return fallback;
            }
        }

        /// <summary>Text drawing flags for the used horizontal alignment.</summary>
        internal TextFormatFlags GetTextFormatFlags(TextFormatFlags fallback)
        {
            switch (GetHorizontalAlignment(HorizontalAlignment.Left))
            {
                case HorizontalAlignment.Center:
                    return options.UseTextOptions ? TextFormatFlags.HorizontalCenter : fallback;
                case HorizontalAlignment.Right:
                    return TextFormatFlags.Right;
                default:
                    return options.UseTextOptions ? TextFormatFlags.Left : fallback;
            }
        }

        #endregion
    }

    /// <summary>Appearance kept with an editor button (designer code).</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
