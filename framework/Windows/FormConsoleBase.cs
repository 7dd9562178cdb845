using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Pos;

namespace Dorvitec.Windows
{
    /// <summary>
    /// The console window: holds one work area, its tool bars on the sides their slots name, and
    /// hands the keys pressed to the work area.
    /// </summary>
    public class FormConsoleBase : Form
    {
        private AreaWorkBase _work;
        private Size _workSize;

        /// <summary>
        /// Creates an empty console.
        /// </summary>
        public FormConsoleBase()
        {
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The signed-in session.
        /// </summary>
        public GlobalDorvitec globalDorvitec
        {
            get { return GlobalDorvitec.GlobalDorvitecObject; }
        }

        /// <summary>
        /// Places the work area, filling the window, and its tools on their sides; the window is
        /// sized to show the work area as it is laid out and is captioned with its title.
        /// </summary>
        internal void LoadWork(AreaWorkBase work)
        {
            SuspendLayout();
            if (_work != work)
            {
                if (_work != null)
                {
                    Controls.Remove(_work);
                }
                _work = work;
                _workSize = work.Size;
                // Controls that scale with the font here lay out past the designed size: the window shows them and their fields.
                foreach (Control child in work.Controls)
                {
                    _workSize.Width = Math.Max(_workSize.Width, child.Right);
                    _workSize.Height = Math.Max(_workSize.Height, child.Bottom);
                    foreach (Control field in child.Controls)
                    {
                        _workSize.Width = Math.Max(_workSize.Width, child.Left + field.Right);
                        _workSize.Height = Math.Max(_workSize.Height, child.Top + field.Bottom);
                    }
                }
                Text = ModuleTitle(work);
            }
            Size room = _workSize;
            Size least = Size.Empty;
            foreach (KeyValuePair<ToolsPosition, Control> slot in work.Tools)
            {
                Control tool = slot.Value;
                if (tool == null)
                {
                    continue;
                }
                tool.Dock = SideOf(slot.Key);
                if (tool.Parent != this)
                {
                    Controls.Add(tool);
                }
                // A button bar needs its whole row (or column) to show every button.
                Size bar = tool is ShopButtonTools ? tool.GetPreferredSize(Size.Empty) : Size.Empty;
                if (tool.Dock == DockStyle.Left || tool.Dock == DockStyle.Right)
                {
                    room.Width += tool.Width;
                    least.Height = Math.Max(least.Height, bar.Height);
                }
                else
                {
                    room.Height += tool.Height;
                    least.Width = Math.Max(least.Width, bar.Width);
                }
            }
            room.Width = Math.Max(room.Width, least.Width);
            room.Height = Math.Max(room.Height, least.Height);
            work.Dock = DockStyle.Fill;
            if (work.Parent != this)
            {
                Controls.Add(work);
            }
            // Docking is laid out from the back: the work area in front takes what the tools leave.
            work.BringToFront();
            ClientSize = room;
            ResumeLayout(true);
        }

        /// <summary>
        /// Hands the key to the work area.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_work != null)
            {
                _work.KeyDownFromConsole(this, e);
            }
        }

        /// <summary>
        /// The side of the console a slot names.
        /// </summary>
        internal static DockStyle SideOf(ToolsPosition position)
        {
            switch (position)
            {
                case ToolsPosition.Top:
                case ToolsPosition.ToolsTop:
                    return DockStyle.Top;
                case ToolsPosition.Left:
                case ToolsPosition.Lookup:
                case ToolsPosition.BillFind:
                    return DockStyle.Left;
                case ToolsPosition.Right:
                case ToolsPosition.RIGHT_DATA:
                    return DockStyle.Right;
                default:
                    return DockStyle.Bottom;
            }
        }

        /// <summary>
        /// The module title the host's menu gives a work area: the name of the promotion type its
        /// class is numbered after (FormPromotions3: "3 - 买满赠送(按货品)"), else the class name.
        /// </summary>
        private static string ModuleTitle(AreaWorkBase work)
        {
            string name = work.GetType().Name;
            Match number = Regex.Match(name, "[0-9]+$");
            if (number.Success)
            {
                string title = Utility.GetSPromoExTypeByID(number.Value);
                if (title.Length > 0)
                {
                    return title;
                }
            }
            return name;
        }
    }
}
