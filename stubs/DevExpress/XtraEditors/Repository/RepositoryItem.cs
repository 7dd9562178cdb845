// Stand-in for DevExpress DevExpress.XtraEditors.Repository (paid control suite, not served by any registry): editor settings shared by an editor control and by grid columns.

using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor (its Properties). An editor control applies them when they
    /// change; a grid column (ColumnEdit) reads them to build its cell editor.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        /// <summary>Raised when a setting changes, so the owning editor can apply it.</summary>
        internal event EventHandler PropertiesChanged;

        private readonly AppearanceObject appearance = new AppearanceObject();
        private bool readOnly;
        private int initCount;

        public RepositoryItem()
        {
            appearance.Changed += delegate { OnPropertiesChanged(); };
        }

        /// <summary>Colours, font and alignment of the editor.</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        /// <summary>Whether the value can be changed by the user.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            OnPropertiesChanged();
        }

        /// <summary>Tells the owning editor that a setting changed (not while initialising).</summary>
        protected internal void OnPropertiesChanged()
        {
            if (initCount == 0 && PropertiesChanged != null)
            {
                PropertiesChanged(this, EventArgs.Empty);
            }
        }
    }
}
