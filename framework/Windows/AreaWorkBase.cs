using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;

namespace Dorvitec.Windows
{
    /// <summary>
    /// A work area: the user control of one module, shown in a console with its tool bars.
    /// The tools are set through the indexer, one per slot, and placed by LoadWorkTools.
    /// </summary>
    public class AreaWorkBase : XtraUserControl
    {
        private readonly Dictionary<ToolsPosition, Control> _tools = new Dictionary<ToolsPosition, Control>();

        /// <summary>
        /// The console holding this work area.
        /// </summary>
        public FormConsoleBase MainConsole { get; set; }

        /// <summary>
        /// The language of the work area's texts.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// The state of the bill shown, as the work area sets it.
        /// </summary>
        public ObjectState _BillState { get; set; }

        /// <summary>
        /// The tool in a slot (null when the slot is empty).
        /// </summary>
        public Control this[ToolsPosition position]
        {
            get
            {
                Control tool;
                _tools.TryGetValue(position, out tool);
                return tool;
            }
            set
            {
                Control old = this[position];
                if (old != null && old != value && old.Parent != null)
                {
                    old.Parent.Controls.Remove(old);
                }
                _tools[position] = value;
            }
        }

        /// <summary>
        /// The tools set, with their slots.
        /// </summary>
        internal IEnumerable<KeyValuePair<ToolsPosition, Control>> Tools
        {
            get { return _tools; }
        }

        /// <summary>
        /// Removes the tools of this work area from its console and empties the slots.
        /// </summary>
        public void ClearWorkTools()
        {
            foreach (Control tool in _tools.Values)
            {
                if (tool == null)
                {
                    continue;
                }
                if (tool.Parent != null)
                {
                    tool.Parent.Controls.Remove(tool);
                }
                tool.Dispose();
            }
            _tools.Clear();
        }

        /// <summary>
        /// Places this work area and its tools in the console: each tool on the side its slot names.
        /// </summary>
        public void LoadWorkTools()
        {
            MainConsole.LoadWork(this);
        }

        /// <summary>
        /// Called when a tool bar button is pressed; returns false when the action did not happen
        /// (the tool bar then keeps its state).
        /// </summary>
        public virtual bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            return true;
        }

        /// <summary>
        /// Called with the keys pressed in the console.
        /// </summary>
        public virtual void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
        }

        #region 工具条用的对象
        /// <summary>
        /// A new tool bar button of this work area's family.
        /// </summary>
        internal virtual ButtonDorvitec CreateToolButton()
        {
            return new ButtonDorvitec();
        }

        /// <summary>
        /// New event data carrying an object, of this work area's family.
        /// </summary>
        internal virtual ObjectEventArgs CreateObjectEventArgs(object value)
        {
            ObjectEventArgs e = new ObjectEventArgs();
            e.ObjectDorvitec = value;
            return e;
        }

        /// <summary>
        /// New bill operation event data of this work area's family.
        /// </summary>
        internal virtual BillOperateEventArgs CreateBillOperateEventArgs()
        {
            return new BillOperateEventArgs();
        }
        #endregion
    }
}
