/*
 * Checks the screen's Excel work with real .xls files in a fresh temporary folder per test: the
 * template download, an import that saves rows, an import of a file that is not a workbook, and an
 * import whose failed rows are exported on Yes. The tests write and read workbooks directly with
 * NPOI and answer the screen's file dialogs with paths queued through Answer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NUnit.Framework;

namespace Torvoza.Kingshop.Tests
{
    /// <summary>
    /// Download the template, import from Excel and export the failed rows.
    /// </summary>
    public class ExcelTests : ScreenTest
    {
        private string _folder;

        [SetUp]
        public void MakeFolder()
        {
            // A random folder name gives each test its own files.
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
        }

        private static List<string> Read(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // Reads rows 0 to LastRowNum and joins each row's cell texts with spaces, so a
                // header and three rows give four strings.
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => string.Join(" ", sheet.GetRow(r).Cells)).ToList();
            }
        }

        [Test]
        public void TemplateHoldsVisibleColumnsButSelected()
        {
            Click("编辑");
            // The name is given without an extension; the file read back ends in .xls.
            Answer(Path.Combine(_folder, "模板"));
            Click("下载模板");
            CollectionAssert.AreEqual(new[] { "下载成功" }, Messages);
            CollectionAssert.AreEqual(new[] { "商品三级分类编号 条形码 保质天数", "1101 6901000000011 180", "1201 6901000000028 90", "1201 6902000000010 365" },
                Read(Path.Combine(_folder, "模板.xls")));
            // The tick column is left out of the file but stays visible on the grid.
            Assert.IsTrue(Grid.Columns["Selected"].Visible);
        }

        /// <summary>
        /// Writes a template with these rows of category, barcode and safe days.
        /// </summary>
        private string Template(params object[][] rows)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            // Only the first header cell is written; data starts at row 1 with category, barcode
            // and safe days in columns 0 to 2.
            sheet.CreateRow(0).CreateCell(0).SetCellValue("商品三级分类编号");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                row.CreateCell(0).SetCellValue((string)rows[r][0]);
                row.CreateCell(1).SetCellValue((string)rows[r][1]);
                // Safe days go in as a numeric cell, not text.
                row.CreateCell(2).SetCellValue((int)rows[r][2]);
            }
            string path = Path.Combine(_folder, "导入.xls");
            using (FileStream stream = File.Create(path))
            {
                book.Write(stream);
            }
            return path;
        }

        [Test]
        public void ImportSavesRowsAndShowsStoredRows()
        {
            // Only the first mapping is kept, so both template rows are new while 6901000000011
            // must come through the import unchanged.
            Sql("DELETE FROM KS2_JDGoods WHERE IsvGoodsNo <> '6901000000011'");
            Click("编辑");
            Answer(Template(new object[] { "1201", "6901000000028", 30 }, new object[] { "1101", "6902000000010", 7 }));
            Click("导入数据");
            CollectionAssert.AreEqual(new[] { "导入成功" }, Messages);
            CollectionAssert.AreEqual(new[] { "6901000000011 1101 180", "6901000000028 1201 30", "6902000000010 1101 7" },
                Column("SELECT CONCAT_WS(' ', IsvGoodsNo, ThirdCategoryNo, SafeDays) FROM KS2_JDGoods ORDER BY 1"));
            CollectionAssert.AreEqual(new[] { "6901000000011", "6901000000028", "6902000000010" }, Barcodes());
            Assert.IsTrue(Enabled("编辑"));
        }

        [Test]
        public void ImportOfUnreadableFileShowsErrorAndKeepsEditing()
        {
            string path = Path.Combine(_folder, "导入.xls");
            // Plain text in place of a workbook makes NPOI throw NotOLE2FileException, whose name
            // the screen's message must contain.
            File.WriteAllText(path, "not a workbook");
            Click("编辑");
            Answer(path);
            Click("导入数据");
            StringAssert.Contains("NotOLE2FileException", Messages.Single());
            Assert.AreEqual(3, Grid.RowCount);
            Assert.IsTrue(Enabled("保存"));
        }

        [Test]
        public void ImportExportsFailedRowsOnYes()
        {
            Click("编辑");
            // Answers in order: the open dialog gets the template, the export question gets Yes
            // and the save dialog gets the failure file's path.
            Answer(Template(new object[] { "1201", "6901000000028", 30 }, new object[] { "1101", "1234567890123", 7 }), "Yes", Path.Combine(_folder, "失败.xls"));
            Click("导入数据");
            CollectionAssert.AreEqual(new[] { "是否导出失败数据？", "导出成功" }, Messages);
            // Only the row whose barcode has no goods record is exported, under the three-column
            // header.
            CollectionAssert.AreEqual(new[] { "商品三级分类编号 条形码 保质天数", "1101 1234567890123 7" }, Read(Path.Combine(_folder, "失败.xls")));
            // The good row is saved even though another row failed.
            Assert.AreEqual("30", Column("SELECT SafeDays FROM KS2_JDGoods WHERE IsvGoodsNo = '6901000000028'").Single());
        }
    }
}
