using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using Dorvitec.Generic.WsDorvitecGeneric;

namespace Dorvitec.Windows
{
    /// <summary>
    /// Caption label of the work areas.
    /// </summary>
    public class LabelDorvitec : Label
    {
        /// <summary>
        /// Draws a caption whose line is taller than the label on one line, clipped to the label and placed
        /// as TextAlign says, as a Windows label does (Mono's label leaves out a line that doesn't fit whole).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Size line = TextRenderer.MeasureText(e.Graphics, Text, Font);
            if (Text.Length == 0 || line.Height <= ClientSize.Height)
            {
                base.OnPaint(e);
                return;
            }
            int align = (int)TextAlign;
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | (UseMnemonic ? 0 : TextFormatFlags.NoPrefix);
            if ((align & 0x222) != 0)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else if (((align & 0x444) != 0) != (RightToLeft == RightToLeft.Yes))
            {
                flags |= TextFormatFlags.Right;
            }
            int top = (align & 0x007) != 0 ? 0 : (align & 0x700) != 0 ? ClientSize.Height - line.Height : (ClientSize.Height - line.Height) / 2;
            e.Graphics.SetClip(ClientRectangle, CombineMode.Intersect);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, top, ClientSize.Width, line.Height), Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    /// <summary>
    /// Text box of the work areas.
    /// </summary>
    public class TextBoxDorvitec : TextEdit
    {
    }

    /// <summary>
    /// Text box with buttons (pickers) of the work areas.
    /// </summary>
    public class ButtonEditDorvitec : ButtonEdit
    {
    }

    /// <summary>
    /// Check box of the work areas.
    /// </summary>
    public class CheckBoxDorvitec : CheckEdit
    {
    }

    /// <summary>
    /// Date box of the work areas.
    /// </summary>
    public class DateEditDorvitec : DateEdit
    {
    }

    /// <summary>
    /// Group box of the work areas.
    /// </summary>
    public class GroupBoxDorvitec : GroupControl
    {
    }

    /// <summary>
    /// Radio button of the work areas.
    /// </summary>
    public class RadioButtonDorvitec : RadioButton
    {
    }

    /// <summary>
    /// Tab control of the work areas.
    /// </summary>
    public class TabControlDorvitec : XtraTabControl
    {
    }

    /// <summary>
    /// Grid of the work areas.
    /// </summary>
    public class DataGridViewDorvitec : GridControl
    {
    }

    /// <summary>
    /// Button of the tool bars; ButtonName is the case the work areas switch on.
    /// </summary>
    public class ButtonDorvitec : SimpleButton
    {
        /// <summary>
        /// The button's name as the work area's ButtonsClick knows it, such as "Save".
        /// </summary>
        public string ButtonName { get; set; }
    }

    /// <summary>
    /// Base of the maker's user controls, with the language and the result of the last call.
    /// </summary>
    public class UserControlDorvitec : UserControl
    {
        /// <summary>
        /// The language of the control's texts.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// The result code of the control's last operation (0 = none).
        /// </summary>
        public int ReturnID { get; set; }

        /// <summary>
        /// The result message of the control's last operation.
        /// </summary>
        public string ReturnMessage { get; set; }
    }

    /// <summary>
    /// Base of the maker's modal dialogs.
    /// </summary>
    public class FormDialogDorvitec : XtraForm
    {
        /// <summary>
        /// Creates the dialog, centred on its owner and without task bar entry.
        /// </summary>
        public FormDialogDorvitec()
        {
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // The dialogs handle their keys on the form (FindPromo: F2 = OK) whichever field has focus.
            KeyPreview = true;
        }
    }

    /// <summary>
    /// Holder of a filter control placed in a picker's filter panel.
    /// </summary>
    public class DorvitecControl
    {
        /// <summary>
        /// The filter control held.
        /// </summary>
        public Control Control { get; set; }
    }

    /// <summary>
    /// Event data of a bill operation (Delete): the work area fills in the bill concerned.
    /// </summary>
    public class BillOperateEventArgs : EventArgs
    {
        /// <summary>
        /// The bill the operation concerns.
        /// </summary>
        public string BillID { get; set; }
    }

    /// <summary>
    /// Combo box filled from the dictionary named by dictType, when the user first enters it.
    /// </summary>
    public class ComboBoxEditDorvitec : ComboBoxEdit
    {
        /// <summary>
        /// The dictionary the items come from.
        /// </summary>
        public DictType dictType { get; set; }

        /// <summary>
        /// True when the items are taken from the dictionary.
        /// </summary>
        public bool dictSel { get; set; }

        /// <summary>
        /// True when the text must be one of the dictionary's values (set by the designer).
        /// </summary>
        public bool dictExists { get; set; }

        /// <summary>
        /// True once the items have been filled.
        /// </summary>
        public bool IsInited { get; set; }

        /// <summary>
        /// True when the items are filled only the first time, not on every entry.
        /// </summary>
        public bool OnlyInitOneTime { get; set; }

        /// <summary>
        /// Fills the items from the dictionary (first column of its table) on entry, keeping the text.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (dictSel && !(IsInited && OnlyInitOneTime))
            {
                string text = Text;
                DataSet dict = new Dorvitec.Generic.WebServiceDorvitecGeneric().GetDictList(dictType);
                Properties.Items.Clear();
                if (dict != null && dict.Tables.Count > 0)
                {
                    foreach (DataRow row in dict.Tables[0].Rows)
                    {
                        Properties.Items.Add(row[0].ToString().Trim());
                    }
                }
                Text = text;
                IsInited = true;
            }
            base.OnEnter(e);
        }
    }
}
