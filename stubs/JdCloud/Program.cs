// Stand-in for the JD cloud warehouse's server: an HTTP server on the prefix of its argument
// (127.0.0.1). GET categories gives the category levels of categories.json; POST goods takes a batch
// of goods, refuses it whole when a field is missing or a category is not a level-3 one, and keeps
// each by barcode; GET goods lists what it keeps. JSON both ways.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace JdCloud
{
    static class Program
    {
        static void Main(string[] args)
        {
            JArray categories = JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "categories.json")));
            HashSet<string> thirdLevel = new HashSet<string>(categories.Where(c => (int)c["level"] == 3).Select(c => (string)c["no"]));
            Dictionary<string, JToken> goods = new Dictionary<string, JToken>();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8765/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                int status = 200;
                JToken answer;
                if (context.Request.HttpMethod == "GET" && path.EndsWith("/categories"))
                {
                    answer = categories;
                }
                else if (context.Request.HttpMethod == "GET" && path.EndsWith("/goods"))
                {
                    answer = new JArray(goods.Values);
                }
                else if (context.Request.HttpMethod == "POST" && path.EndsWith("/goods"))
                {
                    JArray batch = JArray.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                    string[] fields = { "barcode", "name", "category", "safeDays" };
                    JToken missing = batch.FirstOrDefault(g => fields.Any(f => string.IsNullOrEmpty((string)g[f])));
                    JToken unknown = batch.FirstOrDefault(g => !thirdLevel.Contains((string)g["category"]));
                    if (missing != null || unknown != null)
                    {
                        status = 400;
                        answer = new JObject { ["message"] = missing != null ? "商品资料不完整: " + missing["barcode"] : "三级分类不存在: " + unknown["category"] };
                    }
                    else
                    {
                        foreach (JToken item in batch)
                        {
                            goods[(string)item["barcode"]] = item;
                        }
                        answer = new JObject { ["count"] = batch.Count };
                    }
                }
                else
                {
                    status = 404;
                    answer = new JObject { ["message"] = "not found" };
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
