/*
 * Drives the screen's edit mode: changing cells, adding a row with the Down key, saving,
 * cancelling and deleting. Each test clicks a toolbar item and then compares the captured message
 * texts, the enabled toolbar items, the grid rows or the KS2_JDGoods table with the values
 * ScreenTest.Open seeded. The save tests cover stored edits, each empty required field, a barcode
 * clash, a barcode without a goods record and a trailing blank row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Torvoza.Kingshop.Tests
{
    /// <summary>
    /// Edit, save, cancel and delete, and the save's rules.
    /// </summary>
    public class EditTests : ScreenTest
    {
        /// <summary>
        /// Edits the safe days of the first row and the category of the second, adds a row with
        /// Down and types it, choosing the category from the cell's list.
        /// </summary>
        private void EditAndAddRow(object category, object barcode, object safeDays)
        {
            Click("编辑");
            // Row 0 goes from 180 to 30 days and row 1 from category 1201 to 1101, so a save shows
            // both edits in the table.
            Grid.Rows[0].Cells["SafeDays"].Value = 30;
            Grid.Rows[1].Cells["ThirdCategoryNo"].Value = "1101";
            int last = Grid.RowCount - 1;
            // Down is pressed on the last row, so the grid gains a row at index last + 1.
            Grid.CurrentCell = Grid.Rows[last].Cells["IsvGoodsNo"];
            Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Grid.Rows[last + 1].Cells["IsvGoodsNo"].Value = barcode;
            Grid.Rows[last + 1].Cells["SafeDays"].Value = safeDays ?? DBNull.Value;
            if (category != null)
            {
                // The category cell edits through a combo box, so the value is chosen on the
                // editing control as a user would, not set on the cell.
                Grid.CurrentCell = Grid.Rows[last + 1].Cells["ThirdCategoryNo"];
                Grid.BeginEdit(false);
                ((ComboBox)Grid.EditingControl).SelectedValue = category;
            }
        }

        [Test]
        public void EditThenSaveStoresRowsAndReturnsToBrowse()
        {
            // Removing the third mapping lets the added row reuse its barcode as a new row rather
            // than a clash.
            Sql("DELETE FROM KS2_JDGoods WHERE IsvGoodsNo = '6902000000010'");
            Click("查找");
            EditAndAddRow("1201", "6902000000010", 7);
            Assert.IsFalse(Grid.Columns.Cast<DataGridViewColumn>().Any(c => c.ReadOnly));
            CollectionAssert.AreEqual(new[] { false, false, true, true, true }, new[] { "查找", "编辑", "保存", "取消", "导入" }.Select(Enabled));
            Click("保存");
            CollectionAssert.AreEqual(new[] { "保存成功" }, Messages);
            CollectionAssert.AreEqual(new[] { "6901000000011 1101 30", "6901000000028 1101 90", "6902000000010 1201 7" },
                Column("SELECT CONCAT_WS(' ', IsvGoodsNo, ThirdCategoryNo, SafeDays) FROM KS2_JDGoods ORDER BY 1"));
            Assert.AreEqual(3, Grid.RowCount);
            Assert.IsTrue(Enabled("编辑") && !Enabled("保存"));
        }

        [Test]
        public void EditOnEmptyGridAddsOneRow()
        {
            // A barcode matching nothing leaves the grid empty, so edit itself must add the one
            // blank, unticked row.
            BarCode.Text = "none";
            Click("查找");
            Click("编辑");
            Assert.AreEqual(1, Grid.RowCount);
            Assert.AreEqual(false, Rows()[0]["Selected"]);
        }

        /// <summary>
        /// The first three cases each leave one field empty; the last reuses the barcode already on
        /// row 1.
        /// </summary>
        [TestCase(null, "6909999999999", 1, "商品三级分类编号不能为空！")]
        [TestCase("1101", null, 1, "条形码不能为空！")]
        [TestCase("1101", "6909999999999", null, "保质天数不能为空！")]
        [TestCase("1101", "6901000000028", 1, "条形码设置冲突！")]
        public void SaveRefusesIncompleteOrDuplicateRows(object category, object barcode, object safeDays, string message)
        {
            EditAndAddRow(category, barcode, safeDays);
            Click("保存");
            CollectionAssert.AreEqual(new[] { message }, Messages);
            // Row 0 keeps 180, not the 30 typed, so a refused save writes none of the rows.
            Assert.AreEqual("180", Column("SELECT SafeDays FROM KS2_JDGoods WHERE IsvGoodsNo = '6901000000011'").Single());
        }

        [Test]
        public void SaveDropsBlankRowsAndNamesUnknownBarcodes()
        {
            // 1234567890123 has no goods barcode in the seed; the second Down adds a blank row
            // that the save skips without a message of its own.
            EditAndAddRow("1101", "1234567890123", 5);
            Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Click("保存");
            CollectionAssert.AreEqual(new[] { "以下条形码保存失败：1234567890123" }, Messages);
            CollectionAssert.AreEqual(new[] { "6901000000011", "6901000000028", "6902000000010" }, Column("SELECT IsvGoodsNo FROM KS2_JDGoods ORDER BY 1"));
        }

        [TestCase(true)]
        [TestCase(false)]
        public void CancelAsksThenDropsEditsOnYes(bool addRow)
        {
            Click("编辑");
            // Starting on the last seeded row lets Down add a fourth row; the days cell then
            // edited is on whichever row is last.
            Grid.CurrentCell = Grid.Rows[2].Cells["IsvGoodsNo"];
            if (addRow)
            {
                Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Down));
            }
            Grid.CurrentCell = Grid.Rows[Grid.RowCount - 1].Cells["SafeDays"];
            Grid.BeginEdit(false);
            Grid.EditingControl.Text = "55";
            // The answer is queued before the click because the box is modal and Click returns
            // only after the timer has pressed No.
            Answer("No");
            Click("取消");
            Assert.IsTrue(Enabled("保存"));
            Assert.AreEqual(addRow ? 4 : 3, Grid.RowCount);
            Answer("Yes");
            Click("取消");
            CollectionAssert.AreEqual(new[] { "数据未保存，是否撤消？", "数据未保存，是否撤消？" }, Messages);
            Assert.IsTrue(Enabled("编辑") && !Enabled("保存"));
            // The grid is back to the seeded values, so the 55 days and any added row are gone.
            CollectionAssert.AreEqual(new[] { "1101 180", "1201 90", "1201 365" }, Rows().Select(r => r["ThirdCategoryNo"] + " " + r["SafeDays"]));
        }

        [Test]
        public void DeleteRemovesTickedRowsOnly()
        {
            // With no row ticked, delete shows no message.
            Click("删除");
            CollectionAssert.IsEmpty(Messages);
            Rows()[1]["Selected"] = true;
            Click("删除");
            CollectionAssert.AreEqual(new[] { "删除成功" }, Messages);
            CollectionAssert.AreEqual(new[] { "6901000000011", "6902000000010" }, Column("SELECT IsvGoodsNo FROM KS2_JDGoods ORDER BY 1"));
            CollectionAssert.AreEqual(new[] { "6901000000011", "6902000000010" }, Barcodes());
        }
    }
}
