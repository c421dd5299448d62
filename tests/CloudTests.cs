/*
 * Checks the download and upload items against the warehouse server that start.sh runs, whose
 * address comes from the JDCloudUrl setting. The download test stops the server first, so its
 * first click must fail and keep the seeded categories, then restarts it and expects a second
 * download to change the category list. The upload test reads back what the server kept and checks
 * that a refused batch stays ticked.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace Torvoza.Kingshop.Tests
{
    /// <summary>
    /// Download the categories from the JD cloud stand-in and upload the goods to it.
    /// </summary>
    public class CloudTests : ScreenTest
    {
        /// <summary>
        /// Stops the JD cloud stand-in, or starts it again as start.sh does.
        /// </summary>
        private static void Warehouse(string command)
        {
            // Waits for bash to exit, so the server is fully stopped or started before the next
            // click.
            Process.Start("bash", "-c \"" + command + "\"").WaitForExit();
        }

        [Test]
        public void DownloadReplacesCategoriesAndFailsWithoutWarehouse()
        {
            // The brackets keep pkill and pgrep from matching this bash command line itself, which
            // holds the pattern; the loop waits until no server process is left.
            Warehouse("pkill -f [J]dCloud.exe; while pgrep -f [J]dCloud.exe; do sleep 0.1; done");
            Click("下载");
            Warehouse("./start.sh --setup");
            CollectionAssert.AreEqual(new[] { "1100", "1101", "1201" }, Column("SELECT CategoryNo FROM KS2_JDCategory ORDER BY 1"));
            Click("下载");
            Assert.AreEqual("下载成功", Messages[1]);
            StringAssert.DoesNotContain("下载成功", Messages[0]);
            Reopen();
            CollectionAssert.AreEqual(new[] { "饼干糕点", "坚果炒货", "茶饮料", "洁面" }, Category.Items.Cast<object>().Select(Category.GetItemText));
        }

        [Test]
        public void UploadSendsTickedRowsAndKeepsRowsWhenRefused()
        {
            // A random value shows the server holds this run's upload, not one left from an
            // earlier run.
            int safeDays = new Random().Next(1000, 9999);
            Sql("UPDATE KS2_JDGoods SET SafeDays = @safeDays WHERE IsvGoodsNo = '6901000000028'", "@safeDays", safeDays);
            Rows()[1]["Selected"] = true;
            Click("上传");
            JToken uploaded = JArray.Parse(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(ConfigurationManager.AppSettings["JDCloudUrl"] + "goods")).Single(g => (string)g["barcode"] == "6901000000028");
            Assert.AreEqual("曲奇饼干 1201 " + safeDays, uploaded["name"] + " " + uploaded["category"] + " " + uploaded["safeDays"]);
            Assert.IsFalse(Rows().Any(r => (bool)r["Selected"]));
            // Category 9999 is not a level-3 category on the server, so this batch is refused.
            Sql("UPDATE KS2_JDGoods SET ThirdCategoryNo = '9999' WHERE IsvGoodsNo = '6901000000011'");
            Rows()[0]["Selected"] = true;
            Click("上传");
            // Messages still holds the first upload's box, so the refusal text is the second
            // entry.
            Assert.AreEqual("上传成功", Messages[0]);
            StringAssert.Contains("三级分类不存在: 9999", Messages[1]);
            Assert.AreEqual(true, Rows()[0]["Selected"]);
        }
    }
}
