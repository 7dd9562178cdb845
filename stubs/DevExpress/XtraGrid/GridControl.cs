// Stand-in for DevExpress XtraGrid (paid control suite, not served by any registry): the grid control, which hosts a DataGridView that its main view drives.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>A grid showing its data source through its main view.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The row handle meaning "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridDataGridView _grid;
        private readonly ViewRepositoryCollection _viewCollection = new ViewRepositoryCollection();
        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            _grid = new GridDataGridView(this);
            _grid.Dock = DockStyle.Fill;
            Controls.Add(_grid);
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        internal GridDataGridView Grid
        {
            get { return _grid; }
        }

        /// <summary>The views the grid owns.</summary>
        public ViewRepositoryCollection ViewCollection
        {
            get { return _viewCollection; }
        }

        /// <summary>The view that shows the data.</summary>
        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value)
                {
                    return;
                }
                if (_mainView != null)
                {
                    _mainView.Detach();
                }
                _mainView = value;
                if (_mainView != null)
                {
                    _mainView.Attach(this);
                }
            }
        }

        /// <summary>The DataTable or DataView shown; read back as it was given.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView != null)
                {
                    _mainView.OnDataSourceChanged();
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The views of a grid control.</summary>
    public class ViewRepositoryCollection
    {
        private readonly List<BaseView> _views = new List<BaseView>();

        public void AddRange(BaseView[] views)
        {
            _views.AddRange(views);
        }
    }

    /// <summary>The DataGridView inside a grid control; hands keys to the main view first.</summary>
    internal class GridDataGridView : DataGridView
    {
        private readonly GridControl _owner;

        public GridDataGridView(GridControl owner)
        {
            _owner = owner;
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private Keys _forwardedKey = Keys.None;

        /// <summary>Every key pressed in the grid or its cell editor passes here first.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            ColumnView view = _owner.MainView as ColumnView;
            if (view != null)
            {
                _forwardedKey = keyData;
                if (view.ProcessGridKey(keyData))
                {
                    _forwardedKey = Keys.None;
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>A key that reached the grid without passing ProcessCmdKey goes to the view here.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            ColumnView view = _owner.MainView as ColumnView;
            if (_forwardedKey == e.KeyData)
            {
                _forwardedKey = Keys.None;
            }
            else if (view != null && view.ProcessGridKey(e.KeyData))
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
