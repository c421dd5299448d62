// Stand-in for the DevExpress XtraEditors editors and message box, built on Windows Forms GroupBox,
// TextBox, ComboBox, Label and MessageBox. Only the types and members the program's screens use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Close }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor, alone or as a grid column's editor.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public string NullText { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>
    /// A look-up's list: the rows of DataSource, shown by DisplayMember, valued by ValueMember.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        internal event EventHandler Changed;

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool ShowHeader { get; set; }

        /// <summary>
        /// The drop-down of this stand-in is a single list of DisplayMember, so there are no
        /// columns to make.
        /// </summary>
        public void PopulateColumns()
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public object MenuManager { get; set; }
    }

    /// <summary>
    /// A combo box listing Properties.DataSource by DisplayMember; EditValue is the chosen row's
    /// ValueMember, null when nothing is chosen or the text is cleared.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        public LookUpEdit()
        {
            // Its own binding context, so a grid cell listing the same table doesn't move it.
            BindingContext = new BindingContext();
            Properties.Changed += (s, e) => Bind();
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();

        public object MenuManager { get; set; }

        public object EditValue
        {
            get { return SelectedIndex < 0 || Text.Length == 0 ? null : SelectedValue; }
        }

        private void Bind()
        {
            DataSource = Properties.DataSource;
            DisplayMember = Properties.DisplayMember ?? string.Empty;
            ValueMember = Properties.ValueMember ?? string.Empty;
            SelectedIndex = -1;
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
