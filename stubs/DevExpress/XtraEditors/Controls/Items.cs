// Stand-in for DevExpress DevExpress.XtraEditors.Controls (paid control suite, not served by any registry): item lists of combo boxes, radio groups and look-up editors.

using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// What the editors' item lists share: adding a range, reading by index, and Changed on every
    /// insert, removal and clear.
    /// </summary>
    public abstract class EditorItemCollection<T> : CollectionBase
    {
        internal EditorItemCollection()
        {
        }

        internal event EventHandler Changed;

        internal T this[int index]
        {
            get { return (T)List[index]; }
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                List.Add(item);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        protected override void OnClearComplete()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The items a combo box offers.</summary>
    public class ComboBoxItemCollection : EditorItemCollection<object>
    {
        public void Add(object item)
        {
            List.Add(item);
        }

        internal int IndexOf(object item)
        {
            for (int i = 0; i < List.Count; i++)
            {
                if (object.Equals(List[i], item))
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>One choice of a radio group: the value it stands for and its caption.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        internal object Value { get; private set; }

        internal string Description { get; private set; }
    }

    /// <summary>The choices of a radio group.</summary>
    public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
    {
    }

    /// <summary>A column of a look-up editor's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        internal LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
            Visible = true;
        }

        internal string FieldName { get; private set; }

        public bool Visible { get; set; }
    }

    /// <summary>The columns of a look-up editor's drop-down list.</summary>
    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo column in List)
                {
                    if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        internal void Add(LookUpColumnInfo column)
        {
            List.Add(column);
        }
    }
}
