// Stand-in for the outside servers ZalleVio calls (cloud sign-in and installer, ticket system,
// downloads and version file, analytics, SMTP), on 127.0.0.1 and working on its data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    public static class Program
    {
        static int httpPort = 18080, smtpPort = 2525;
        static string data = Path.Combine("stubs", "Server", "data"), downloads, installer, latest;
        static readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, string> tempTokens = new Dictionary<string, string>(); // temporary token -> email
        static readonly HashSet<string> authTokens = new HashSet<string>();
        static readonly object gate = new object();
        static readonly Encoding latin1 = Encoding.GetEncoding(28591);
        static int mailCount;

        // Usage: ServerStandIn.exe [--http 18080] [--smtp 2525] [--data DIR] [--downloads DIR]
        //        [--installer FILE] [--file NAME=FILE]... [--latest VERSION] [--parent PID]
        public static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--http": httpPort = int.Parse(v); break;
                    case "--smtp": smtpPort = int.Parse(v); break;
                    case "--data": data = v; break;
                    case "--downloads": downloads = v; break;
                    case "--installer": installer = v; files[Path.GetFileName(v)] = v; break;
                    case "--file": files[v.Substring(0, v.IndexOf('='))] = v.Substring(v.IndexOf('=') + 1); break;
                    case "--latest": latest = v; break;
                    case "--parent": WatchParent(int.Parse(v)); break;
                    default: throw new ArgumentException("Unknown option " + args[i]);
                }
            }
            Directory.CreateDirectory(Path.Combine(data, "mail"));
            Directory.CreateDirectory(Path.Combine(data, "uploads"));

            var smtp = new TcpListener(IPAddress.Loopback, smtpPort);
            smtp.Start();
            new Thread(() => { while (true) { var c = smtp.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Smtp(c)); } }) { IsBackground = true }.Start();

            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            http.Start();
            Log("HTTP on http://127.0.0.1:" + httpPort + "/, SMTP on 127.0.0.1:" + smtpPort + ", data in " + Path.GetFullPath(data));
            while (true)
            {
                var ctx = http.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        // Ends with the process that started it (a test run), so no stale server keeps the ports.
        static void WatchParent(int pid)
        {
            new Thread(() =>
            {
                // Polled: Mono cannot wait for a process that is not its child.
                try { while (true) { System.Diagnostics.Process.GetProcessById(pid).Dispose(); Thread.Sleep(1000); } }
                catch (ArgumentException) { Environment.Exit(0); }
            }) { IsBackground = true }.Start();
        }

        static void Log(string line)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + line);
        }

        class Reply
        {
            public int Status = 200;
            public byte[] Body = new byte[0];
            public string Type = "application/json";
            public string Note = "";
        }

        static Reply Json(int status, object o, string note = "")
        {
            return new Reply { Status = status, Body = Encoding.UTF8.GetBytes(JToken.FromObject(o).ToString(Formatting.None)), Note = note };
        }

        static void Serve(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            Reply r;
            try
            {
                byte[] body;
                using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }
                lock (gate) r = Route(req, body);
            }
            catch (Exception ex)
            {
                r = Json(500, new { error = ex.Message }, ex.ToString());
            }
            Log("HTTP " + req.HttpMethod + " " + req.Url.AbsolutePath + " -> " + r.Status + " " + r.Note);
            try
            {
                ctx.Response.StatusCode = r.Status;
                ctx.Response.ContentType = r.Type;
                ctx.Response.ContentLength64 = r.Body.Length;
                ctx.Response.OutputStream.Write(r.Body, 0, r.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Log("HTTP reply failed: " + ex.Message);
            }
        }

        static Reply Route(HttpListenerRequest req, byte[] body)
        {
            string path = req.Url.AbsolutePath, verb = req.HttpMethod;
            string auth = req.Headers["Authorization"] ?? "";
            string bearer = auth.StartsWith("Bearer ") ? auth.Substring(7).Trim() : "";
            Match m;

            // Cloud sign-in and installer
            if (verb == "POST" && path == "/api/v1/auth/login")
            {
                JObject login = JObject.Parse(Encoding.UTF8.GetString(body));
                string email = (string)login["Email"];
                var account = Accounts().FirstOrDefault(a => string.Equals((string)a["email"], email, StringComparison.OrdinalIgnoreCase)
                                                             && (string)a["password"] == (string)login["Password"]);
                if (account == null)
                    return Json(401, new { errors = new[] { new { message = "Invalid email or password" } } }, email + " refused");
                string token = Guid.NewGuid().ToString("N");
                if ((string)account["otp"] != null)
                {
                    tempTokens[token] = (string)account["email"];
                    return Json(200, new { token = new { token } }, email + " needs the two-factor code");
                }
                authTokens.Add(token);
                return Json(200, new { tokens = new { auth_token = new { token } } }, email + " signed in");
            }
            if (verb == "POST" && path == "/api/v1/auth/otp/verify")
            {
                string email;
                if (!tempTokens.TryGetValue(bearer, out email))
                    return Json(401, new { errors = new[] { new { message = "Invalid or missing token" } } });
                string otp = (string)JObject.Parse(Encoding.UTF8.GetString(body))["otp"];
                if (otp != (string)Accounts().First(a => (string)a["email"] == email)["otp"])
                    return Json(401, new { errors = new[] { new { message = "Invalid code" } } }, email + " wrong code");
                tempTokens.Remove(bearer);
                string token = Guid.NewGuid().ToString("N");
                authTokens.Add(token);
                return Json(200, new { tokens = new { auth_token = new { token } } }, email + " signed in");
            }
            if (verb == "GET" && (path == "/api/v1/rr/installer/win_msi" || path == "/api/v1/rr/installer/x64_msi"))
            {
                if (!authTokens.Contains(bearer))
                    return Json(401, new { errors = new[] { new { message = "Invalid or missing token" } } });
                if (installer == null)
                    return Json(404, new { errors = new[] { new { message = "No installer" } } });
                return Json(200, new { url = "http://127.0.0.1:" + httpPort + "/files/" + Uri.EscapeDataString(Path.GetFileName(installer)) });
            }

            // Downloads and the version file
            if (verb == "GET" && path.StartsWith("/files/"))
            {
                string name = Uri.UnescapeDataString(path.Substring(7));
                if (name == "spark.ver")
                    return new Reply { Body = Encoding.ASCII.GetBytes(latest ?? File.ReadAllText(Path.Combine(data, "spark.ver")).Trim()), Type = "text/plain" };
                string file;
                if (!files.TryGetValue(name, out file) && downloads != null)
                    file = Path.Combine(downloads, Path.GetFileName(name));
                if (file == null || !File.Exists(file))
                    return Json(404, new { error = "Not found" });
                return new Reply { Body = File.ReadAllBytes(file), Type = "application/octet-stream", Note = file };
            }

            // Analytics: one line per hit
            if (verb == "POST" && path == "/collect")
            {
                string hit = Encoding.UTF8.GetString(body);
                File.AppendAllText(Path.Combine(data, "analytics.log"), DateTime.Now.ToString("s") + "\t" + hit + "\n");
                return new Reply { Type = "text/plain", Note = hit };
            }

            // Ticket system
            if (path.StartsWith("/api/v2/"))
            {
                if (auth != "Basic " + File.ReadAllText(Path.Combine(data, "ticket_token.txt")).Trim())
                    return Json(401, new { error = "Couldn't authenticate you" });
                if (verb == "POST" && path == "/api/v2/uploads.json")
                {
                    string name = Path.GetFileName(req.QueryString["filename"] ?? "upload.bin"), token = Guid.NewGuid().ToString("N");
                    File.WriteAllBytes(Path.Combine(data, "uploads", token + "_" + name), body);
                    return Json(201, new { upload = new { token, attachment = new { file_name = name, size = body.Length } } }, name + " " + body.Length + " bytes");
                }
                if ((m = Regex.Match(path, @"^/api/v2/users/([^/]+)\.json$")).Success && verb == "GET")
                {
                    var user = Load("users.json")["users"].FirstOrDefault(u => (string)u["id"] == m.Groups[1].Value);
                    return user == null ? NotFound() : Json(200, new { user });
                }
                if ((m = Regex.Match(path, @"^/api/v2/tickets/([^/]+)\.json$")).Success)
                {
                    JObject all = Load("tickets.json");
                    var ticket = all["tickets"].FirstOrDefault(t => (string)t["id"] == m.Groups[1].Value);
                    if (ticket == null)
                        return NotFound();
                    if (verb == "GET")
                        return Json(200, new { ticket });
                    if (verb == "PUT")
                    {
                        JToken update = JObject.Parse(Encoding.UTF8.GetString(body))["ticket"], comment = update["comment"];
                        if (comment != null)
                        {
                            var attachments = new JArray();
                            foreach (string token in comment["uploads"] ?? new JArray())
                            {
                                string file = Directory.GetFiles(Path.Combine(data, "uploads"), token + "_*").FirstOrDefault();
                                if (file == null)
                                    return Json(422, new { error = "RecordInvalid", description = "Unknown upload token " + token });
                                attachments.Add(new JObject { ["file_name"] = Path.GetFileName(file).Substring(token.Length + 1), ["size"] = new FileInfo(file).Length, ["file"] = Path.GetFileName(file) });
                            }
                            var comments = (JArray)(ticket["comments"] ?? (ticket["comments"] = new JArray()));
                            comments.Add(new JObject
                            {
                                ["id"] = comments.Count + 1, ["author_id"] = comment["author_id"], ["html_body"] = comment["html_body"], ["body"] = comment["body"],
                                ["public"] = comment["public"], ["attachments"] = attachments, ["created_at"] = DateTime.UtcNow.ToString("s") + "Z"
                            });
                        }
                        if (update["status"] != null)
                            ticket["status"] = update["status"];
                        File.WriteAllText(Path.Combine(data, "tickets.json"), all.ToString());
                        return Json(200, new { ticket }, "status " + ticket["status"]);
                    }
                }
            }
            return Json(404, new { error = "InvalidEndpoint" });
        }

        static Reply NotFound()
        {
            return Json(404, new { error = "RecordNotFound", description = "Not found" });
        }

        static JObject Load(string name)
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(data, name)));
        }

        static IEnumerable<JToken> Accounts()
        {
            return Load("accounts.json")["accounts"];
        }

        // Minimal SMTP: no TLS; AUTH LOGIN/PLAIN accepted; each message kept as data/mail/*.eml.
        static void Smtp(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, latin1);
                    var writer = new StreamWriter(stream, latin1) { AutoFlush = true, NewLine = "\r\n" };
                    string from = null, user = null, line;
                    var to = new List<string>();
                    writer.WriteLine("220 127.0.0.1 SMTP stand-in ready");
                    while ((line = reader.ReadLine()) != null)
                    {
                        string cmd = line.ToUpperInvariant();
                        if (cmd.StartsWith("EHLO"))
                            writer.Write("250-127.0.0.1\r\n250-AUTH LOGIN PLAIN\r\n250 8BITMIME\r\n");
                        else if (cmd.StartsWith("HELO"))
                            writer.WriteLine("250 127.0.0.1");
                        else if (cmd.StartsWith("AUTH PLAIN"))
                        {
                            string arg = line.Length > 11 ? line.Substring(11).Trim() : null;
                            // AUTH PLAIN takes the second NUL-separated field as the user and
                            // never reads the password, so it always answers 235; a real SMTP
                            // server checks the pair and answers 535 when it is wrong.
                            if (arg == null) { writer.WriteLine("334 "); arg = reader.ReadLine(); }
                            user = Encoding.UTF8.GetString(Convert.FromBase64String(arg)).Split('\0')[1];
                            writer.WriteLine("235 2.7.0 Authentication successful");
                        }
                        else if (cmd.StartsWith("AUTH LOGIN"))
                        {
                            string arg = line.Length > 11 ? line.Substring(11).Trim() : null;
                            if (arg == null) { writer.WriteLine("334 VXNlcm5hbWU6"); arg = reader.ReadLine(); }
                            user = Encoding.UTF8.GetString(Convert.FromBase64String(arg));
                            writer.WriteLine("334 UGFzc3dvcmQ6");
                            // The AUTH LOGIN password line is read and dropped, so any user name
                            // and password are accepted, unlike a real SMTP server, which refuses
                            // a wrong pair with 535.
                            reader.ReadLine();
                            writer.WriteLine("235 2.7.0 Authentication successful");
                        }
                        else if (cmd.StartsWith("MAIL FROM:"))
                        {
                            from = line.Substring(10).Trim();
                            to.Clear();
                            writer.WriteLine("250 OK");
                        }
                        else if (cmd.StartsWith("RCPT TO:"))
                        {
                            if (from == null) { writer.WriteLine("503 MAIL first"); continue; }
                            to.Add(line.Substring(8).Trim());
                            writer.WriteLine("250 OK");
                        }
                        else if (cmd == "DATA")
                        {
                            if (to.Count == 0) { writer.WriteLine("503 RCPT first"); continue; }
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var message = new StringBuilder("X-Envelope-From: " + from + "\r\nX-Envelope-To: " + string.Join(", ", to) + "\r\n");
                            while ((line = reader.ReadLine()) != null && line != ".")
                                message.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                            string file = Path.Combine(data, "mail", DateTime.Now.ToString("yyyyMMdd_HHmmss_") + Interlocked.Increment(ref mailCount) + ".eml");
                            File.WriteAllText(file, message.ToString(), latin1);
                            Log("SMTP message from " + from + " (auth " + (user ?? "none") + ") to " + string.Join(", ", to) + " -> " + file);
                            writer.WriteLine("250 OK queued as " + Path.GetFileName(file));
                            from = null;
                            to.Clear();
                        }
                        else if (cmd == "RSET")
                        {
                            from = null;
                            to.Clear();
                            writer.WriteLine("250 OK");
                        }
                        else if (cmd == "NOOP")
                            writer.WriteLine("250 OK");
                        else if (cmd == "QUIT")
                        {
                            writer.WriteLine("221 Bye");
                            break;
                        }
                        else
                            writer.WriteLine("502 Command not implemented");
                    }
                }
            }
            catch (Exception ex)
            {
                Log("SMTP session failed: " + ex.Message);
            }
        }
    }
}
