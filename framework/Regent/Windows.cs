using System;
using Dorvitec.Windows;

namespace Regent.Windows
{
    /// <summary>Regent spelling of LabelDorvitec.</summary>
    public class LabelRegent : LabelDorvitec
    {
    }

    /// <summary>Regent spelling of TextBoxDorvitec.</summary>
    public class TextBoxRegent : TextBoxDorvitec
    {
    }

    /// <summary>Regent spelling of ButtonEditDorvitec.</summary>
    public class ButtonEditRegent : ButtonEditDorvitec
    {
    }

    /// <summary>Regent spelling of CheckBoxDorvitec.</summary>
    public class CheckBoxRegent : CheckBoxDorvitec
    {
    }

    /// <summary>Regent spelling of ComboBoxEditDorvitec.</summary>
    public class ComboBoxEditRegent : ComboBoxEditDorvitec
    {
    }

    /// <summary>Regent spelling of GroupBoxDorvitec.</summary>
    public class GroupBoxRegent : GroupBoxDorvitec
    {
    }

    /// <summary>Regent spelling of RadioButtonDorvitec.</summary>
    public class RadioButtonRegent : RadioButtonDorvitec
    {
    }

    /// <summary>Regent spelling of TabControlDorvitec.</summary>
    public class TabControlRegent : TabControlDorvitec
    {
    }

    /// <summary>Regent spelling of DataGridViewDorvitec.</summary>
    public class DataGridViewRegent : DataGridViewDorvitec
    {
    }

    /// <summary>Regent spelling of ButtonDorvitec (the button the tool bars hand to a Regent work area).</summary>
    public class ButtonRegent : ButtonDorvitec
    {
    }

    /// <summary>Regent spelling of UserControlDorvitec.</summary>
    public class UserControlRegent : UserControlDorvitec
    {
    }

    /// <summary>Regent spelling of FormDialogDorvitec.</summary>
    public class FormDialogRegent : FormDialogDorvitec
    {
    }

    /// <summary>Regent spelling of DorvitecControl.</summary>
    public class RegentControl : DorvitecControl
    {
    }

    /// <summary>Regent spelling of BillOperateEventArgs.</summary>
    public class BillOperateEventArgs : Dorvitec.Windows.BillOperateEventArgs
    {
    }

    /// <summary>
    /// Regent spelling of the console, serving both families: adds globalRegent.
    /// </summary>
    public class FormConsoleBase : Dorvitec.Windows.FormConsoleBase
    {
        /// <summary>
        /// The signed-in session, Regent spelling.
        /// </summary>
        public Regent.Generic.GlobalRegent globalRegent
        {
            get { return Regent.Generic.GlobalRegent.GlobalRegentObject; }
        }
    }

    /// <summary>
    /// Regent spelling of the work area: its console is the Regent console, and the tool bars hand
    /// it ButtonRegent buttons and Regent event data, through ButtonsClick(ButtonRegent, EventArgs).
    /// </summary>
    public class AreaWorkBase : Dorvitec.Windows.AreaWorkBase
    {
        /// <summary>
        /// The console holding this work area.
        /// </summary>
        public new FormConsoleBase MainConsole
        {
            get { return (FormConsoleBase)base.MainConsole; }
            set { base.MainConsole = value; }
        }

        /// <summary>
        /// Routes a tool bar button to ButtonsClick(ButtonRegent, EventArgs).
        /// </summary>
        public sealed override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            return ButtonsClick((ButtonRegent)button, e);
        }

        /// <summary>
        /// Called when a tool bar button is pressed; returns false when the action did not happen.
        /// </summary>
        public virtual bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            return true;
        }

        internal override ButtonDorvitec CreateToolButton()
        {
            return new ButtonRegent();
        }

        internal override Dorvitec.Generic.ObjectEventArgs CreateObjectEventArgs(object value)
        {
            Regent.Generic.ObjectEventArgs e = new Regent.Generic.ObjectEventArgs();
            e.ObjectRegent = value;
            return e;
        }

        internal override Dorvitec.Windows.BillOperateEventArgs CreateBillOperateEventArgs()
        {
            return new BillOperateEventArgs();
        }
    }

    /// <summary>
    /// Regent spelling of the lookup bar: FocusedRowChanged carries Regent event data.
    /// </summary>
    public class LookupGridTools : Dorvitec.Windows.LookupGridTools
    {
        /// <summary>
        /// Creates the lookup bar of a work area.
        /// </summary>
        public LookupGridTools(Dorvitec.Windows.AreaWorkBase work, string moduleID)
            : base(work, moduleID)
        {
        }

        /// <summary>
        /// Raised by the search button: the work area searches and sets DataSource.
        /// </summary>
        public new event EventHandler<Regent.Generic.ObjectEventArgs> FocusedRowChanged;

        /// <summary>
        /// Raises FocusedRowChanged with Regent event data.
        /// </summary>
        protected override void OnFocusedRowChanged(Dorvitec.Generic.ObjectEventArgs e)
        {
            base.OnFocusedRowChanged(e);
            Regent.Generic.ObjectEventArgs regent = e as Regent.Generic.ObjectEventArgs;
            if (regent == null)
            {
                regent = new Regent.Generic.ObjectEventArgs();
                regent.ObjectRegent = e.ObjectDorvitec;
            }
            EventHandler<Regent.Generic.ObjectEventArgs> handler = FocusedRowChanged;
            if (handler != null)
            {
                handler(this, regent);
            }
        }
    }
}
