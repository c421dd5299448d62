/*
 * Checks the mapping screen as it opens and browses: its title, the toolbar items and which of
 * them start enabled, the category list, the visible column headers and the three seeded rows.
 * Other tests narrow the rows by category, by part of the barcode and by both, tick, invert and
 * clear every row through the grid's popup menu, and expect the close item to dispose the window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Torvoza.Kingshop.Tests
{
    /// <summary>
    /// Open, query, select and close.
    /// </summary>
    public class BrowseTests : ScreenTest
    {
        /// <summary>
        /// Headers of the visible columns in display order; the first heads the tick column, which
        /// the template download leaves out.
        /// </summary>
        private static readonly string[] Captions = { "选择", "商品三级分类编号", "条形码", "保质天数" };

        private List<string> VisibleCaptions()
        {
            // Sorting by DisplayIndex compares the order the user sees, not the order the columns
            // were added in.
            return Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToList();
        }

        [Test]
        public void OpenShowsToolbarSearchAndMappingColumns()
        {
            Assert.AreEqual("京东云仓商品三级分类编码对应关系", Screen.Text);
            CollectionAssert.AreEqual(new[] { "查找", "编辑", "删除", "保存", "取消", "导入", "上传", "下载", "关闭" },
                All<ToolStrip>(Screen).Single().Items.Cast<ToolStripItem>().Where(i => !(i is ToolStripSeparator)).Select(i => i.Text));
            // In browse mode the first two of these are enabled and the other three are not; once
            // edit is clicked the states swap.
            CollectionAssert.AreEqual(new[] { true, true, false, false, false }, new[] { "查找", "编辑", "保存", "取消", "导入" }.Select(Enabled));
            // Only the two level-3 categories of the seed are listed, not the level-2 one.
            CollectionAssert.AreEqual(new[] { "饼干糕点", "茶饮料" }, Category.Items.Cast<object>().Select(Category.GetItemText));
            CollectionAssert.AreEqual(Captions, VisibleCaptions());
            CollectionAssert.AreEqual(new[] { "6901000000011", "6901000000028", "6902000000010" }, Barcodes());
        }

        [Test]
        public void QueryFiltersByCategoryAndPartOfBarcode()
        {
            Category.SelectedIndex = Category.FindStringExact("茶饮料");
            Click("查找");
            CollectionAssert.AreEqual(new[] { "6901000000028", "6902000000010" }, Barcodes());
            BarCode.Text = "6901";
            Click("查找");
            // Both filters hold together: category 1201 and a barcode containing 6901 leave one
            // row.
            CollectionAssert.AreEqual(new[] { "6901000000028" }, Barcodes());
            CollectionAssert.AreEqual(Captions, VisibleCaptions());
            Category.Text = "";
            Click("查找");
            // An empty category drops that filter, so both barcodes containing 6901 come back.
            CollectionAssert.AreEqual(new[] { "6901000000011", "6901000000028" }, Barcodes());
            BarCode.Text = "";
            Click("查找");
            Assert.AreEqual(3, Barcodes().Count);
        }

        [Test]
        public void PopupMenuSelectsInvertsAndClears()
        {
            Raise(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Assert.IsTrue(Popup.Visible);
            Click("全选中");
            Assert.IsTrue(Rows().All(r => (bool)r["Selected"]));
            // Unticking one row first shows that the invert flips each row on its own: true, true,
            // true becomes false, true, true, then true, false, false.
            Rows()[0]["Selected"] = false;
            Click("全反选");
            CollectionAssert.AreEqual(new[] { true, false, false }, Rows().Select(r => (bool)r["Selected"]));
            Click("全取消");
            Assert.IsFalse(Rows().Any(r => (bool)r["Selected"]));
        }

        [Test]
        public void CloseClosesTheWindow()
        {
            Click("关闭");
            Assert.IsTrue(Screen.IsDisposed);
        }
    }
}
