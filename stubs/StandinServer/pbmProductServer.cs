// Stand-in for the product's own server: api.photovault.example and secure.photovault.example
// (json_api.php and the ?fn= user calls), the older /api/?fn= endpoint on www.service.example and
// www.photobackup.example, and the status reports of www.status.example. Its tables are kept for real,
// one JSON file per table in <data>/tables/<table>.json (an array of rows of text columns).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandinServer
{
    public static class pbmProductServer
    {
        static readonly object tableLock = new object();

        // Numbered key columns, and counters that start at "0", as the callers read them.
        static Dictionary<string, string> idColumns = new Dictionary<string, string>()
        {
            { "pic_pbmTUser", "loginId" },
            { "pic_pbmTUploadedChecksum", "pbmUploadedChecksumId" },
        };

        static Dictionary<string, string[]> counterColumns = new Dictionary<string, string[]>()
        {
            { "pic_pbmTUser", new[] { "picUploadCount", "vidUploadCount", "migrateCount", "dedupeCount" } },
            { "pbmQuotaAllotedThisMonth", new[] { "photoUsed", "videoUsed", "multiActUsed", "migrateUsed", "dedupeUsed" } },
        };

        public static pbmReply handle(pbmRequest req)
        {
            if (req.url.AbsolutePath == "/json_api.php" && req.method == "POST")
                return jsonApi(HttpUtility.ParseQueryString(req.body));
            NameValueCollection query = HttpUtility.ParseQueryString(req.url.Query);
            if (req.url.AbsolutePath == "/" && query["fn"] != null)
                return userFn(query);
            return new pbmReply(404, "not found: " + req.url.AbsolutePath);
        }

        // json_api.php: op on table tb, where wh and data are JSON objects of column -> value.
        static pbmReply jsonApi(NameValueCollection form)
        {
            string op = form["op"], tb = form["tb"];
            JObject where = JObject.Parse(string.IsNullOrEmpty(form["wh"]) ? "{}" : form["wh"]);
            JObject data = JObject.Parse(string.IsNullOrEmpty(form["data"]) ? "{}" : form["data"]);
            if (op == "nurturepush")
            {
                data["loginEmail"] = where["loginEmail"];
                tb = "nurturepush";
                op = "insert";
            }
            if (tb == null || !Regex.IsMatch(tb, "^[A-Za-z0-9_]+$"))
                return answer("FAILURE", new JArray(), "unknown table");
            lock (tableLock)
            {
                List<JObject> rows = readTable(tb);
                List<JObject> hits = rows.Where(r => matches(r, where)).ToList();
                JArray result = new JArray();
                switch (op)
                {
                    case "select":
                        foreach (JObject row in hits)
                        {
                            JObject picked = new JObject();
                            foreach (JProperty col in (data.Count == 0 ? row : data).Properties())
                                picked[col.Name] = row[col.Name] ?? new JValue("");
                            result.Add(picked);
                        }
                        return answer("SUCCESS", result, null);
                    case "insert":
                        JObject newRow = newRowFor(tb, rows);
                        newRow.Merge(data);
                        rows.Add(newRow);
                        result.Add(newRow);
                        break;
                    case "update":
                    case "updateincrement":
                        foreach (JObject row in hits)
                        {
                            foreach (JProperty col in data.Properties())
                                row[col.Name] = op == "update" ? (string)col.Value : (toInt(row[col.Name]) + 1).ToString();
                            result.Add(row);
                        }
                        break;
                    case "delete":
                        rows.RemoveAll(r => hits.Contains(r));
                        break;
                    default:
                        return answer("FAILURE", result, "unknown op " + op);
                }
                writeTable(tb, rows);
                return answer("SUCCESS", result, null);
            }
        }

        // The ?fn= user calls: loginemail and psw as query parameters.
        static pbmReply userFn(NameValueCollection query)
        {
            string email = query["loginemail"], fn = query["fn"];
            lock (tableLock)
            {
                List<JObject> users = readTable("pic_pbmTUser");
                JObject user = users.FirstOrDefault(u => (string)u["loginEmail"] == email);
                switch (fn)
                {
                    case "LoginExists":
                        return new pbmReply(200, user != null ? "true" : "false");
                    case "authenticateUser":
                        JArray found = new JArray();
                        if (user != null && (string)user["psw"] == query["psw"])
                            found.Add(withoutPassword(user));
                        return answer("SUCCESS", found, null);
                    case "AddNewUser":
                        if (string.IsNullOrEmpty(email) || user != null)
                            return answer("FAILURE", new JArray(), "user exists or no loginemail");
                        user = newRowFor("pic_pbmTUser", users);
                        foreach (string name in query.AllKeys.Where(k => k != null && k != "fn" && k != "key" && k != "loginemail"))
                            user[name] = query[name];
                        user["loginEmail"] = email;
                        user["affiliateCode"] = Guid.NewGuid().ToString("N").Substring(0, 8);
                        user["createdDateTime"] = user["lastLogin"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        foreach (string col in new[] { "installedPbmVersion", "pbmPlatform", "pbmSource" })
                            user[col] = user[col] ?? new JValue("");
                        users.Add(user);
                        writeTable("pic_pbmTUser", users);
                        return answer("SUCCESS", new JArray(withoutPassword(user)), null);
                    case "ResetPassword":
                        if (user == null)
                            return new pbmReply(200, "false");
                        user["psw"] = Guid.NewGuid().ToString("N").Substring(0, 10);
                        writeTable("pic_pbmTUser", users);
                        keepMail(email, "Your DravoTia password", "Your new password is " + user["psw"]);
                        return new pbmReply(200, "true");
                }
            }
            return new pbmReply(404, "unknown fn " + fn);
        }

        // The older plain-text API: authenticateUser answers the loginId ("0" when the login fails);
        // insertCompletedChecksumOnlyExif keeps the checksum row and answers its id.
        public static pbmReply handleOldApi(pbmRequest req)
        {
            NameValueCollection query = HttpUtility.ParseQueryString(req.url.Query);
            if (req.url.AbsolutePath != "/api/")
                return new pbmReply(404, "not found: " + req.url.AbsolutePath);
            if (query["fn"] == "authenticateUser")
            {
                JObject user = JObject.Parse(userFn(query).bodyText())["data"].Cast<JObject>().FirstOrDefault();
                return new pbmReply(200, user == null ? "0" : (string)user["loginId"]);
            }
            if (query["fn"] == "insertCompletedChecksumOnlyExif")
            {
                NameValueCollection form = new NameValueCollection();
                form["op"] = "insert";
                form["tb"] = "pic_pbmTUploadedChecksum";
                form["data"] = JsonConvert.SerializeObject(new Dictionary<string, string>()
                {
                    { "pbmUploadedChecksum", query["checksum"] },
                    { "uploadedToAccount", query["uploadedToAccount"] },
                    { "uploadedFileDesc", query["uploadedFileDesc"] },
                    { "uploadToAccountFormat", query["uploadToAccountFormat"] },
                });
                return new pbmReply(200, (string)JObject.Parse(jsonApi(form).bodyText())["data"][0]["pbmUploadedChecksumId"]);
            }
            return new pbmReply(404, "unknown fn " + query["fn"]);
        }

        // www.status.example/statusreport/: each report becomes a row of the statusreport table.
        public static pbmReply handleStatusReport(pbmRequest req)
        {
            if (!req.url.AbsolutePath.StartsWith("/statusreport"))
                return new pbmReply(404, "not found: " + req.url.AbsolutePath);
            NameValueCollection query = HttpUtility.ParseQueryString(req.url.Query);
            NameValueCollection form = new NameValueCollection();
            form["op"] = "insert";
            form["tb"] = "statusreport";
            form["data"] = JsonConvert.SerializeObject(query.AllKeys.Where(k => k != null).ToDictionary(k => k, k => query[k]));
            jsonApi(form);
            return new pbmReply(200, "OK");
        }

        static string bodyText(this pbmReply reply)
        {
            return System.Text.Encoding.UTF8.GetString(reply.body);
        }

        static JObject withoutPassword(JObject user)
        {
            JObject shown = (JObject)user.DeepClone();
            shown.Remove("psw");
            return shown;
        }

        static bool matches(JObject row, JObject where)
        {
            return where.Properties().All(p => (string)row[p.Name] == (string)p.Value);
        }

        static JObject newRowFor(string tb, List<JObject> rows)
        {
            JObject row = new JObject();
            string idCol;
            if (idColumns.TryGetValue(tb, out idCol))
                row[idCol] = (rows.Select(r => toInt(r[idCol])).DefaultIfEmpty(0).Max() + 1).ToString();
            string[] counters;
            if (counterColumns.TryGetValue(tb, out counters))
                foreach (string col in counters)
                    row[col] = "0";
            return row;
        }

        static int toInt(JToken value)
        {
            int n;
            return value != null && int.TryParse((string)value, out n) ? n : 0;
        }

        static pbmReply answer(string status, JArray data, string message)
        {
            JObject json = new JObject { { "status", status }, { "data", data } };
            if (message != null)
                json["message"] = message;
            return new pbmReply(200, "application/json", System.Text.Encoding.UTF8.GetBytes(json.ToString(Formatting.None)));
        }

        static string tablePath(string tb)
        {
            return Path.Combine(Program.dataDir, "tables", tb + ".json");
        }

        static List<JObject> readTable(string tb)
        {
            string path = tablePath(tb);
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)).Cast<JObject>().ToList() : new List<JObject>();
        }

        static void writeTable(string tb, List<JObject> rows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(tablePath(tb)));
            File.WriteAllText(tablePath(tb), new JArray(rows).ToString(Formatting.Indented));
        }

        // The server's own mail (the reset password) goes to the same folder as the mail taken over SMTP.
        static void keepMail(string to, string subject, string body)
        {
            Directory.CreateDirectory(Path.Combine(Program.dataDir, "mail"));
            File.WriteAllText(Path.Combine(Program.dataDir, "mail", DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml"),
                "From: DravoTia <team@photovault.example>\r\nTo: " + to + "\r\nSubject: " + subject + "\r\n\r\n" + body + "\r\n");
        }
    }
}
