// Stand-in for the DevExpress XtraGrid grid, its grid view and columns, built on the Windows Forms
// DataGridView, and for the DevExpress.Utils appearance types it uses. The .xls export writes with
// NPOI. Only the types and members the program's screens use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class TextOptions
    {
        private readonly DataGridViewColumn _column;

        internal TextOptions(DataGridViewColumn column)
        {
            _column = column;
        }

        public HorzAlignment HAlignment
        {
            set
            {
                DataGridViewContentAlignment[] alignments = { DataGridViewContentAlignment.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight };
                _column.DefaultCellStyle.Alignment = alignments[(int)value];
            }
        }
    }

    public class AppearanceObject
    {
        internal AppearanceObject(DataGridViewColumn column)
        {
            TextOptions = new TextOptions(column);
        }

        public TextOptions TextOptions { get; private set; }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid: a DataGridView of its data source's rows, which raises DataSourceChanged once the
    /// columns of the new source exist.
    /// </summary>
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            DataError += (s, e) => e.ThrowException = false;
        }

        public BaseView MainView { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                // The columns of the old source go, those put in by hand too; neither they nor
                // rows that RejectChanges removes may hold the current cell.
                LeaveCurrentCell();
                Columns.Clear();
                base.DataSource = value;
                if (value is DataTable)
                {
                    ((DataTable)value).RowChanging += (s, e) =>
                    {
                        if (e.Action == DataRowAction.Rollback)
                        {
                            LeaveCurrentCell();
                        }
                    };
                }
            }
        }

        private void LeaveCurrentCell()
        {
            CancelEdit();
            CurrentCell = null;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public string ViewCaption { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class OptionsBehavior
    {
        private readonly GridView _view;
        private bool _editable = true;

        internal OptionsBehavior(GridView view)
        {
            _view = view;
        }

        public bool Editable
        {
            get { return _editable; }
            // Only the columns that exist at that moment are made read-only, so columns created by
            // a later DataSource start editable. A DevExpress view that is not Editable keeps
            // every column read-only.
            set { _editable = value; _view.ApplyReadOnly(); }
        }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }

    /// <summary>
    /// The columns of the grid's current data source, by field name.
    /// </summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return _view.GridControl.Columns.Cast<DataGridViewColumn>().Select(c => new GridColumn(_view, c)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The view of a grid's rows: its columns, editing, focus and export.
    /// </summary>
    public class GridView : BaseView
    {
        private GridControl _gridControl;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new OptionsBehavior(this);
        }

        public event KeyEventHandler KeyDown;

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                _gridControl = value;
                _gridControl.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            }
        }

        public GridColumnCollection Columns { get; private set; }

        public OptionsBehavior OptionsBehavior { get; private set; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public object DataSource
        {
            get { return GridControl.DataSource; }
        }

        public int RowCount
        {
            get { return GridControl.RowCount; }
        }

        /// <summary>
        /// Gives -1 when no cell is current, where DevExpress gives GridControl.InvalidRowHandle.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return GridControl.CurrentCell == null ? -1 : GridControl.CurrentCell.RowIndex; }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return rowHandle < 0 || rowHandle >= RowCount ? null : ((DataRowView)GridControl.Rows[rowHandle].DataBoundItem).Row;
        }

        /// <summary>
        /// Adds a row to the bound table and focuses its first visible cell.
        /// </summary>
        public void AddNewRow()
        {
            // This stub adds the row to the table at once and focuses it at the last index.
            // DevExpress focuses an added row through GridControl.NewItemRowHandle until it is
            // committed.
            DataTable table = (DataTable)DataSource;
            table.Rows.Add(table.NewRow());
            DataGridViewColumn first = VisibleColumns().First();
            GridControl.CurrentCell = GridControl.Rows[RowCount - 1].Cells[first.Index];
        }

        public void CloseEditor()
        {
            GridControl.EndEdit();
        }

        /// <summary>
        /// Commits the edit of the current row into its DataRow.
        /// </summary>
        public void UpdateCurrentRow()
        {
            if (DataSource != null)
            {
                GridControl.BindingContext[DataSource].EndCurrentEdit();
            }
        }

        /// <summary>
        /// Writes the visible columns in their visible order, captions as the header row.
        /// </summary>
        public void ExportToXls(string fileName)
        {
            List<DataGridViewColumn> columns = VisibleColumns().ToList();
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(columns[c].HeaderText);
            }
            for (int r = 0; r < RowCount; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                DataRow dataRow = GetDataRow(r);
                for (int c = 0; c < columns.Count; c++)
                {
                    object value = dataRow[columns[c].DataPropertyName];
                    // Only int values are written as numbers here; decimal, double and DateTime
                    // values become text, whereas the DevExpress export keeps them typed.
                    if (value is int)
                    {
                        row.CreateCell(c).SetCellValue((int)value);
                    }
                    else if (value != DBNull.Value)
                    {
                        row.CreateCell(c).SetCellValue(value.ToString());
                    }
                }
            }
            using (FileStream stream = File.Create(fileName))
            {
                book.Write(stream);
            }
        }

        private IEnumerable<DataGridViewColumn> VisibleColumns()
        {
            return GridControl.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex);
        }

        /// <summary>
        /// A column is editable when the view is and its options allow it.
        /// </summary>
        internal void ApplyReadOnly()
        {
            foreach (GridColumn column in Columns)
            {
                column.Column.ReadOnly = !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridView _view;
        private bool _allowEdit = true;
        private bool _readOnly;

        internal OptionsColumn(GridView view)
        {
            _view = view;
        }

        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; _view.ApplyReadOnly(); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; _view.ApplyReadOnly(); }
        }
    }

    /// <summary>
    /// A grid column; its options live with the DataGridView column it stands for.
    /// </summary>
    public class GridColumn
    {
        private readonly GridView _view;

        internal GridColumn(GridView view, DataGridViewColumn column)
        {
            _view = view;
            Column = column;
            if (column.Tag == null)
            {
                column.Tag = new OptionsColumn(view);
            }
        }

        internal DataGridViewColumn Column { get; private set; }

        public string FieldName
        {
            get { return Column.DataPropertyName; }
        }

        public string Caption
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        public int VisibleIndex
        {
            get { return Column.DisplayIndex; }
            set { Column.DisplayIndex = value; }
        }

        public OptionsColumn OptionsColumn
        {
            get { return (OptionsColumn)Column.Tag; }
        }

        public DevExpress.Utils.AppearanceObject AppearanceCell
        {
            get { return new DevExpress.Utils.AppearanceObject(Column); }
        }

        /// <summary>
        /// A look-up editor turns the column into a combo box column of the look-up's entries.
        /// </summary>
        public RepositoryItem ColumnEdit
        {
            set
            {
                // Only a RepositoryItemLookUpEdit is accepted, and any other repository item fails
                // the cast, while DevExpress accepts any editor. The look-up's settings are read
                // once, so setting its DataSource, DisplayMember or ValueMember afterwards does
                // not reach this column, while DevExpress uses the item's current settings.
                RepositoryItemLookUpEdit lookUp = (RepositoryItemLookUpEdit)value;
                DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn
                {
                    Name = Column.Name,
                    DataPropertyName = Column.DataPropertyName,
                    HeaderText = Column.HeaderText,
                    Visible = Column.Visible,
                    ReadOnly = Column.ReadOnly,
                    Tag = Column.Tag,
                    DataSource = lookUp.DataSource,
                    DisplayMember = lookUp.DisplayMember,
                    ValueMember = lookUp.ValueMember,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing,
                };
                int index = Column.Index;
                int displayIndex = Column.DisplayIndex;
                DataGridView grid = Column.DataGridView;
                grid.Columns.RemoveAt(index);
                grid.Columns.Insert(index, combo);
                combo.DisplayIndex = displayIndex;
                Column = combo;
            }
        }
    }
}
