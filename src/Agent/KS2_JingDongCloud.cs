/*
 * Keeps the Kingshop table KS2_JDGoods, which ties an ERP goods barcode (IsvGoodsNo) to a JD cloud
 * warehouse level-3 category and safe days, and trades JSON with the warehouse over HTTP. Every
 * public method opens its own MySQL connection through Open and builds parameterized statements
 * through Command, and both queries wrap their result in a new DataSet through Fill.
 * DownloadJDLevelCategories writes the category rows that GetJDThirdLevelCategories reads back.
 * UploadJDGoods reads the stored mappings, so a barcode is sent only after SaveJDGoodsByBarCodes
 * has stored it.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torvoza.Kingshop.Agent
{
    /// <summary>
    /// 京东云仓数据代理: the goods mapping in the Kingshop database and the exchange with the JD
    /// cloud warehouse at the appSetting JDCloudUrl.
    /// </summary>
    public static class KS2_JingDongCloud
    {
        #region "数据库"

        /// <summary>
        /// Gives a new connection that is already open; the caller owns it and closes it by
        /// disposing, as each using block here does.
        /// </summary>
        private static MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["Kingshop"].ConnectionString);
            connection.Open();
            return connection;
        }

        private static MySqlCommand Command(MySqlConnection connection, MySqlTransaction transaction, string sql, params object[] nameValues)
        {
            MySqlCommand command = new MySqlCommand(sql, connection, transaction);
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            }
            return command;
        }

        /// <summary>
        /// The connection is closed as soon as the table is filled. The adapter adds the result's
        /// columns after any columns the table already has.
        /// </summary>
        private static DataSet Fill(DataTable table, string sql, params object[] nameValues)
        {
            using (MySqlConnection connection = Open())
            {
                new MySqlDataAdapter(Command(connection, null, sql, nameValues)).Fill(table);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        #endregion

        #region "查询"

        /// <summary>
        /// CategoryNo and CategoryName of the level-3 categories.
        /// </summary>
        public static DataSet GetJDThirdLevelCategories()
        {
            return Fill(new DataTable("KS2_JDCategory"), "SELECT CategoryNo, CategoryName FROM KS2_JDCategory WHERE CategoryLevel = 3 ORDER BY CategoryNo");
        }

        /// <summary>
        /// The mappings with their goods, Selected first. A null category means all; the barcode
        /// matches any part of it.
        /// </summary>
        public static DataSet GetJDGoods(string thirdCategoryNo, string barCode)
        {
            DataTable table = new DataTable("KS2_JDGoods");
            // Added before Fill so it is the first column and every filled row starts unticked,
            // since the query has no Selected column.
            table.Columns.Add("Selected", typeof(bool)).DefaultValue = false;
            // The LEFT JOINs keep a mapping whose barcode is not in GoodsBarcode, with null goods
            // columns. An empty barCode makes the pattern '%%', which matches every IsvGoodsNo;
            // "12" gives '%12%', and a % or _ typed in it acts as a wildcard.
            return Fill(table,
                "SELECT j.ThirdCategoryNo, j.IsvGoodsNo, j.SafeDays, b.GoodsNo, b.ColorID, b.Color, g.GoodsName, b.Size, g.SpGoodsNo, g.DeptNo, g.Abbreviation, b.Barcode AS Barcodes" +
                " FROM KS2_JDGoods j LEFT JOIN GoodsBarcode b ON b.Barcode = j.IsvGoodsNo LEFT JOIN Goods g ON g.GoodsNo = b.GoodsNo" +
                " WHERE (@category IS NULL OR j.ThirdCategoryNo = @category) AND j.IsvGoodsNo LIKE CONCAT('%', @barCode, '%') ORDER BY j.IsvGoodsNo",
                "@category", thirdCategoryNo, "@barCode", barCode ?? string.Empty);
        }

        #endregion

        #region "保存、删除"

        /// <summary>
        /// Inserts or updates every row by IsvGoodsNo when it is a goods barcode of the ERP, in one
        /// transaction. The other rows come back as the failed ones.
        /// </summary>
        public static DataSet SaveJDGoodsByBarCodes(DataSet ds)
        {
            DataTable failed = new DataTable("Failed");
            failed.Columns.Add("IsvGoodsNo");
            failed.Columns.Add("SafeDays");
            failed.Columns.Add("ThirdCategoryNo");
            using (MySqlConnection connection = Open())
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // INSERT ... SELECT inserts nothing when the barcode is not in GoodsBarcode,
                    // which leaves the count at 0. On a duplicate key, the existing mapping takes
                    // the new category and safe days instead.
                    int saved = Command(connection, transaction,
                        "INSERT INTO KS2_JDGoods (IsvGoodsNo, ThirdCategoryNo, SafeDays) SELECT Barcode, @category, @safeDays FROM GoodsBarcode WHERE Barcode = @barCode" +
                        " ON DUPLICATE KEY UPDATE ThirdCategoryNo = VALUES(ThirdCategoryNo), SafeDays = VALUES(SafeDays)",
                        "@barCode", row["IsvGoodsNo"], "@category", row["ThirdCategoryNo"], "@safeDays", row["SafeDays"]).ExecuteNonQuery();
                    if (saved == 0)
                    {
                        failed.Rows.Add(row["IsvGoodsNo"], row["SafeDays"], row["ThirdCategoryNo"]);
                    }
                }
                // Committed only after the whole loop, so a failed row does not stop the others.
                // An exception in the loop disposes the transaction uncommitted, which rolls back
                // every row of this call.
                transaction.Commit();
            }
            DataSet result = new DataSet();
            result.Tables.Add(failed);
            return result;
        }

        /// <summary>
        /// Deletes the mappings of the barcodes in IsvGoodsNo; returns how many were deleted.
        /// </summary>
        public static int DeleteJDGoods(DataSet ds)
        {
            // The deletes run one by one with no transaction. Three rows, one of them without a
            // mapping, give 2.
            int deleted = 0;
            using (MySqlConnection connection = Open())
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    deleted += Command(connection, null, "DELETE FROM KS2_JDGoods WHERE IsvGoodsNo = @barCode", "@barCode", row["IsvGoodsNo"]).ExecuteNonQuery();
                }
            }
            return deleted;
        }

        #endregion

        #region "京东云仓"

        /// <summary>
        /// Sends a request to the warehouse and gives its JSON answer; a refusal becomes an
        /// exception carrying the warehouse's message.
        /// </summary>
        private static JToken Call(string method, string path, JToken body)
        {
            // The path is appended to JDCloudUrl as it stands, so the setting must end where a
            // path can follow.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["JDCloudUrl"] + path);
            request.Method = method;
            // A null body, as in the GET for categories, sends no content. Otherwise the body is
            // written before GetResponse sends the request.
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                request.ContentType = "application/json; charset=utf-8";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return JToken.Parse(reader.ReadToEnd());
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Only an error status that carries a response reaches this point; a failure with
                // no response, such as a refused connection, passes on unchanged. The error body
                // must be a JSON object. Without a message, only the prefix remains. The
                // WebException is kept as the inner exception.
                using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    throw new Exception("京东云仓: " + JToken.Parse(reader.ReadToEnd())["message"], ex);
                }
            }
        }

        /// <summary>
        /// Posts the mapping and goods of each IsvGoodsNo to the warehouse.
        /// </summary>
        public static void UploadJDGoods(DataSet ds)
        {
            // The rows are collected into one array and sent in a single POST after the connection
            // is closed.
            JArray goods = new JArray();
            using (MySqlConnection connection = Open())
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The inner JOINs drop a barcode that has no mapping or no goods record, so it
                    // is not sent and no error is raised. Each reader is disposed before the next
                    // row's command runs on the same connection.
                    using (MySqlDataReader reader = Command(connection, null,
                        "SELECT j.IsvGoodsNo, g.GoodsName, j.ThirdCategoryNo, j.SafeDays FROM KS2_JDGoods j" +
                        " JOIN GoodsBarcode b ON b.Barcode = j.IsvGoodsNo JOIN Goods g ON g.GoodsNo = b.GoodsNo WHERE j.IsvGoodsNo = @barCode",
                        "@barCode", row["IsvGoodsNo"]).ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A null name becomes JSON null, but a null category or safe days
                            // makes GetString or GetInt32 throw.
                            goods.Add(new JObject { ["barcode"] = reader.GetString(0), ["name"] = reader[1] as string, ["category"] = reader.GetString(2), ["safeDays"] = reader.GetInt32(3) });
                        }
                    }
                }
            }
            // An empty array is still posted when no row matched, and the answer is not used.
            Call("POST", "goods", goods);
        }

        /// <summary>
        /// Replaces the stored categories with the warehouse's, in one transaction.
        /// </summary>
        public static void DownloadJDLevelCategories()
        {
            // The download runs before the database is touched, so a failed call leaves the stored
            // categories as they were.
            JToken categories = Call("GET", "categories", null);
            using (MySqlConnection connection = Open())
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                // The delete and the inserts share one transaction, so an exception in the loop
                // restores the old categories instead of leaving the table empty.
                Command(connection, transaction, "DELETE FROM KS2_JDCategory").ExecuteNonQuery();
                // Each element must be an object with no, name, parent and level. A missing text
                // field is stored as null, but a missing or null level makes the (int) cast throw.
                foreach (JToken category in categories)
                {
                    Command(connection, transaction, "INSERT INTO KS2_JDCategory (CategoryNo, CategoryName, ParentNo, CategoryLevel) VALUES (@no, @name, @parent, @level)",
                        "@no", (string)category["no"], "@name", (string)category["name"], "@parent", (string)category["parent"], "@level", (int)category["level"]).ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        #endregion
    }
}
