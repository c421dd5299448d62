/*
 * Gives each screen test a freshly seeded database, an open frmJDGoods window and helpers that
 * drive it as a user would. Open runs before each test: it rebuilds the goods, barcode, category
 * and mapping tables, clears captured messages and queued answers, starts a 200 ms timer and shows
 * the screen. While a click waits on a modal message box or file dialog, the timer's ticks run
 * AnswerDialogs, which takes the next queued answer, records the box's text in Messages and
 * presses a button or accepts a file name. Controls are found by type through All; private fields
 * and protected methods are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MySqlConnector;
using NUnit.Framework;
using Torvoza.Controls;
using Torvoza.Kingshop.JingDongCloud;

namespace Torvoza.Kingshop.Tests
{
    /// <summary>
    /// Opens the screen as Program does, on known goods, categories and mappings, and answers the
    /// message boxes and file dialogs it opens: a timer presses the button, or types the file name,
    /// that the test queued, and keeps each message's text.
    /// </summary>
    public abstract class ScreenTest
    {
        /// <summary>
        /// Flags for the private fields and protected methods read by reflection below.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Queue<string> _answers = new Queue<string>();
        /// <summary>
        /// Dialogs already handled; a box whose click is still pending stays open until it runs,
        /// and without this set the next tick would answer it again and use up another queued
        /// answer.
        /// </summary>
        private readonly HashSet<System.Windows.Forms.Form> _answered = new HashSet<System.Windows.Forms.Form>();
        private Timer _timer;

        protected frmJDGoods Screen { get; private set; }

        protected List<string> Messages { get; } = new List<string>();

        [SetUp]
        public void Open()
        {
            // The expected lists in every test depend on this seed: two goods, three barcodes, one
            // level-2 and two level-3 categories, and three mappings.
            Sql("DELETE FROM KS2_JDGoods; DELETE FROM KS2_JDCategory; DELETE FROM GoodsBarcode; DELETE FROM Goods;" +
                "INSERT INTO Goods VALUES ('G001', '曲奇饼干', 'SP001', 'D01', '曲奇'), ('G002', '绿茶', 'SP002', 'D02', '绿茶');" +
                "INSERT INTO GoodsBarcode VALUES ('6901000000011', 'G001', '01', '原味', '200g'), ('6901000000028', 'G001', '02', '巧克力', '200g'), ('6902000000010', 'G002', '01', '', '500ml');" +
                "INSERT INTO KS2_JDCategory VALUES ('1100', '休闲食品', '1000', 2), ('1101', '饼干糕点', '1100', 3), ('1201', '茶饮料', '1200', 3);" +
                "INSERT INTO KS2_JDGoods VALUES ('6901000000011', '1101', 180), ('6901000000028', '1201', 90), ('6902000000010', '1201', 365);");
            Messages.Clear();
            _answers.Clear();
            // A Windows Forms timer ticks on the UI thread, and its ticks also run inside a modal
            // dialog's message loop, which is how a blocked click gets answered.
            _timer = new Timer { Interval = 200 };
            _timer.Tick += (s, e) => AnswerDialogs();
            _timer.Start();
            Reopen();
        }

        [TearDown]
        public void Close()
        {
            _timer.Dispose();
            Screen.Dispose();
        }

        protected void Reopen()
        {
            // Disposing the old window first means the new one loads its data from scratch.
            Screen?.Dispose();
            Screen = new frmJDGoods();
            Screen.Show();
            // Lets the window process its pending messages before the test reads its controls.
            Application.DoEvents();
        }

        protected static void Sql(string sql, params object[] nameValues)
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["Kingshop"].ConnectionString))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                // Arguments come in name, value pairs: Sql(sql, "@safeDays", 5) adds one
                // parameter.
                for (int i = 0; i < nameValues.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                }
                command.ExecuteNonQuery();
            }
        }

        protected static List<string> Column(string sql)
        {
            DataTable table = new DataTable();
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["Kingshop"].ConnectionString))
            {
                // Fill opens and closes the connection itself.
                new MySqlDataAdapter(sql, connection).Fill(table);
            }
            // Each value is turned into text, so numbers compare as strings such as "180".
            return table.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }

        /// <summary>
        /// The next dialog is answered with this button text, or this file name.
        /// </summary>
        protected void Answer(params string[] answers)
        {
            // Answers are used in order, one for each dialog that appears later in the test.
            answers.ToList().ForEach(_answers.Enqueue);
        }

        private void AnswerDialogs()
        {
            foreach (System.Windows.Forms.Form dialog in Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => !_answered.Contains(f)).ToList())
            {
                string kind = dialog.GetType().Name;
                // Only windows of these two class names, a message box's and a file dialog's, are
                // answered; any other form is left alone.
                if (kind != "MessageBoxForm" && kind != "DialogForm")
                {
                    continue;
                }
                _answered.Add(dialog);
                // With nothing queued, a box is answered OK.
                string answer = _answers.Count > 0 ? _answers.Dequeue() : "OK";
                if (kind == "MessageBoxForm")
                {
                    // Recording the text as each box is handled keeps Messages in the order the
                    // boxes appeared.
                    Messages.Add((string)dialog.GetType().GetField("msgbox_text", Private).GetValue(dialog));
                    // The queued answer must match a button caption such as Yes or No, or First
                    // throws.
                    Button button = dialog.Controls.OfType<Button>().First(b => b.Text == answer);
                    // BeginInvoke defers the press until this tick handler has returned.
                    dialog.BeginInvoke((Action)button.PerformClick);
                }
                else
                {
                    // The dialog window's owner field holds the FileDialog, whose file name box is
                    // filled and then accepted like a typed name.
                    object fileDialog = dialog.GetType().GetField("owner", Private).GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(fileDialog)).Text = answer;
                    dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
                }
            }
        }

        /// <summary>
        /// Clicks the toolbar, drop-down or popup menu item with this caption.
        /// </summary>
        protected void Click(string caption)
        {
            // Gathers items from every tool strip and the popup menu, then adds the items one
            // drop-down level below, so a caption inside a drop-down can be clicked too.
            IEnumerable<ToolStripItem> items = All<ToolStrip>(Screen).SelectMany(s => s.Items.Cast<ToolStripItem>())
                .Concat(Popup.Items.Cast<ToolStripItem>());
            items = items.Concat(items.OfType<ToolStripDropDownItem>().SelectMany(i => i.DropDownItems.Cast<ToolStripItem>()));
            // DoEvents lets the screen finish work posted by the click before the test checks it.
            items.First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        protected bool Enabled(string caption)
        {
            // Unlike Click, this looks only at top-level tool strip items.
            return All<ToolStrip>(Screen).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == caption).Enabled;
        }

        protected static IEnumerable<T> All<T>(Control parent)
        {
            // Searches depth first and does not look inside a match, so a T nested in another T is
            // not returned.
            return parent.Controls.Cast<Control>().SelectMany(c => c is T ? new[] { (T)(object)c } : All<T>(c));
        }

        protected ContextMenuStrip Popup
        {
            get { return (ContextMenuStrip)Screen.GetType().GetField("popupMenu1", Private).GetValue(Screen); }
        }

        protected DevGridControl Grid
        {
            // Single throws unless the screen holds exactly one such control; Category and BarCode
            // rely on the same rule.
            get { return All<DevGridControl>(Screen).Single(); }
        }

        protected LookUpEdit Category
        {
            get { return All<LookUpEdit>(Screen).Single(); }
        }

        protected TextEdit BarCode
        {
            get { return All<TextEdit>(Screen).Single(); }
        }

        /// <summary>
        /// The grid's rows, each as its barcode.
        /// </summary>
        protected List<string> Barcodes()
        {
            return Rows().Select(r => r["IsvGoodsNo"].ToString()).ToList();
        }

        protected List<DataRow> Rows()
        {
            // Each grid row must be bound to a DataRowView, so the grid shows rows of a DataTable.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
        }

        /// <summary>
        /// Raises a control's own input event, as the window system does for a mouse press or a key.
        /// </summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            // Looking the method up on Control and invoking it on the instance runs the control's
            // own override, as real input would.
            typeof(Control).GetMethod(method, Private).Invoke(control, new object[] { e });
            Application.DoEvents();
        }
    }
}
