// Stand-in for the program's web server, which can't be had here: an HttpListener on 127.0.0.1 that
// answers the client's calls (update check, login with captcha, jump list, forgotten password, crash
// log) from the files in its data folder and serves the pages, images and downloads kept there.
// Captcha texts and SMS codes are printed to the console instead of being sent anywhere.
// Usage: mono BRIROVIA.Server.exe PORT [DATA_DIR]   (DATA_DIR defaults to the data folder beside the exe)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class Program
{
    static string Data;
    static readonly object Lock = new object();
    static readonly Random Rnd = new Random();
    // captcha id ("login:<session>" or "forget:<uuid>") -> text; phone -> SMS code; login token -> login name
    static readonly Dictionary<string, string> Captchas = new Dictionary<string, string>(), Sms = new Dictionary<string, string>(), Tokens = new Dictionary<string, string>();
    static readonly HashSet<string> NeedCaptcha = new HashSet<string>();
    static readonly string[] Served = { "pages", "files", "images", "download" };

    static int Main(string[] a)
    {
        int port;
        if (a.Length < 1 || !int.TryParse(a[0], out port)) { Console.Error.WriteLine("usage: mono BRIROVIA.Server.exe PORT [DATA_DIR]"); return 2; }
        Data = Path.GetFullPath(a.Length > 1 ? a[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")).TrimEnd(Path.DirectorySeparatorChar);
        Directory.CreateDirectory(Path.Combine(Data, "images"));
        Qr("app_qr.png", 1); Qr("weixin_qr.png", 2);
        if (!File.Exists(Path.Combine(Data, "favicon.ico"))) File.WriteAllBytes(Path.Combine(Data, "favicon.ico"), Ico());
        var l = new HttpListener();
        l.Prefixes.Add("http://127.0.0.1:" + port + "/");
        l.Start();
        Console.WriteLine("BRIROVIA stand-in server on http://127.0.0.1:" + port + "/, data " + Data);
        while (true) { var c = l.GetContext(); ThreadPool.QueueUserWorkItem(_ => Serve(c)); }
    }

    static void Serve(HttpListenerContext c)
    {
        try
        {
            var p = Uri.UnescapeDataString(c.Request.Url.AbsolutePath);
            var f = HttpUtility.ParseQueryString(c.Request.Url.Query);
            if (c.Request.HasEntityBody)
                using (var r = new StreamReader(c.Request.InputStream, Encoding.UTF8)) f.Add(HttpUtility.ParseQueryString(r.ReadToEnd()));
            Console.WriteLine(c.Request.HttpMethod + " " + p);
            lock (Lock) Route(c, p, f);
        }
        catch (Exception e) { Console.WriteLine(e); try { Send(c, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(e.Message)); } catch { } }
    }

    static void Route(HttpListenerContext c, string p, NameValueCollection f)
    {
        string msg, login, phone = f["phone"];
        switch (p)
        {
            case "/pc/checkUpdate":
                var v = (JObject)Load("version.json");
                foreach (var k in new[] { "download_url", "nas_download_url" }) v[k] = Abs(c, (string)v[k]);
                Json(c, new { success = "true", message = "", list = new[] { v } });
                return;
            case "/pc/login":
                var s = Session(c);
                var u = User("login", f["username"]) ?? User("phone", f["username"]);
                if (NeedCaptcha.Contains(s) && !Check("login:" + s, f["yzm"])) msg = "验证码错误，请重新输入";
                else if (u == null || (string)u["password"] != f["password"]) { NeedCaptcha.Add(s); msg = "用户名或密码错误"; }
                else
                {
                    NeedCaptcha.Remove(s);
                    var t = Guid.NewGuid().ToString("N");
                    Tokens[t] = (string)u["login"];
                    Json(c, new { success = "true", message = "登录成功", list = new[] { new { id = (string)u["id"], login_token = t, username = (string)u["name"] } } });
                    return;
                }
                break;
            case "/qxglcommon/yzmimg/login":
                Captcha(c, "login:" + Session(c));
                return;
            case "/pc/getJumpList":
                u = f["user_id"] != null && Tokens.TryGetValue(f["user_id"], out login) ? User("login", login) : null;
                if (u == null) { msg = "登录已失效，请重新登录"; break; }
                Json(c, new { success = "true", message = "", list = u["pages"].Select(x => new { name = (string)x["name"], url = Abs(c, (string)x["url"]), home_flag = (string)x["home_flag"] }) });
                return;
            case "/qxglcommon/getPhoneYzm":
                if (User("phone", phone) == null) msg = "该手机号未注册";
                else if (!Check(f["imgyzm_ywid"] ?? "", f["img_yzm"])) msg = "图形验证码错误";
                else
                {
                    Sms[phone] = Rnd.Next(1000000).ToString("D6");
                    Console.WriteLine("SMS to " + phone + ": " + Sms[phone]);
                    Json(c, new { success = "true", message = "发送成功" });
                    return;
                }
                break;
            case "/qxglcommon/updatePasswordForget":
                var us = (JArray)Load("users.json");
                u = us.FirstOrDefault(x => (string)x["phone"] == phone);
                if (u == null || !Sms.TryGetValue(phone, out msg) || msg != f["phone_yzm"]) msg = "手机验证码错误或已失效";
                else if (string.IsNullOrEmpty(f["password"])) msg = "新密码不能为空";
                else
                {
                    u["password"] = f["password"];
                    var head = File.ReadLines(Path.Combine(Data, "users.json")).First();
                    File.WriteAllText(Path.Combine(Data, "users.json"), (head.StartsWith("//") ? head + "\n" : "") + us + "\n");
                    Sms.Remove(phone);
                    Json(c, new { success = "true", message = "密码修改成功" });
                    return;
                }
                break;
            case "/pc/createExceptionLog":
                File.AppendAllText(Path.Combine(Data, "exception.log"), DateTime.Now.ToString("s") + "\t" + f["pid"] + "\t" + (f["data"] ?? "").Replace("\r", " ").Replace("\n", " ") + "\n");
                Json(c, new { success = "true", message = "已记录" });
                return;
            default:
                if (p.StartsWith("/qxglcommon/yzmimg/forget:")) { Captcha(c, p.Substring(19)); return; }
                if (p == "/setup.exe") p = "/download/setup.exe";
                if (p == "/download/setup.exe") Setup();
                var rel = p.TrimStart('/');
                var file = Path.GetFullPath(Path.Combine(Data, rel));
                var top = rel.Split('/')[0];
                if ((rel == "favicon.ico" || Served.Contains(top)) && file.StartsWith(Data + Path.DirectorySeparatorChar) && File.Exists(file))
                {
                    if (top == "files" || top == "download")
                        c.Response.AddHeader("Content-Disposition", "attachment; filename=" + Uri.EscapeDataString(Path.GetFileName(file)));
                    var body = File.ReadAllBytes(file);
                    // Pages name this server's own address as {server}.
                    if (file.EndsWith(".html")) body = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(body).Replace("{server}", "http://" + c.Request.Url.Authority));
                    Send(c, 200, Mime(file), body);
                }
                else Send(c, 404, "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<h1>404 Not Found</h1>"));
                return;
        }
        Json(c, new { success = "false", message = msg });
    }

    static JToken Load(string name) => JToken.Parse(File.ReadAllText(Path.Combine(Data, name)), new JsonLoadSettings { CommentHandling = CommentHandling.Ignore });

    static JToken User(string field, string value) => value == null ? null : Load("users.json").FirstOrDefault(x => (string)x[field] == value.Trim());

    static string Abs(HttpListenerContext c, string url) => url != null && url.StartsWith("/") ? c.Request.Url.GetLeftPart(UriPartial.Authority) + url : url;

    // The session is the JSESSIONID cookie; it is (re)sent on every reply that uses it.
    static string Session(HttpListenerContext c)
    {
        var s = c.Request.Cookies["JSESSIONID"]?.Value;
        if (string.IsNullOrEmpty(s)) s = Guid.NewGuid().ToString("N");
        c.Response.AppendHeader("Set-Cookie", "JSESSIONID=" + s + "; Path=/");
        return s;
    }

    // A captcha is used up only when answered right.
    static bool Check(string id, string text)
    {
        string v;
        if (text == null || !Captchas.TryGetValue(id, out v) || !v.Equals(text.Trim(), StringComparison.OrdinalIgnoreCase)) return false;
        Captchas.Remove(id);
        return true;
    }

    static void Captcha(HttpListenerContext c, string id)
    {
        // Digits only: the client's captcha boxes accept nothing else (mask \d{0,6}).
        const string cs = "0123456789";
        var t = new string(Enumerable.Range(0, 4).Select(_ => cs[Rnd.Next(cs.Length)]).ToArray());
        Captchas[id] = t;
        Console.WriteLine("captcha " + id + ": " + t);
        using (var b = new Bitmap(100, 36))
        using (var g = Graphics.FromImage(b))
        using (var font = new Font(FontFamily.GenericSansSerif, 18, FontStyle.Bold))
        {
            g.Clear(Color.White);
            for (int i = 0; i < 6; i++)
                using (var pen = new Pen(Color.FromArgb(Rnd.Next(120, 220), Rnd.Next(120, 220), Rnd.Next(120, 220))))
                    g.DrawLine(pen, Rnd.Next(100), Rnd.Next(36), Rnd.Next(100), Rnd.Next(36));
            for (int i = 0; i < 4; i++)
                using (var br = new SolidBrush(Color.FromArgb(Rnd.Next(130), Rnd.Next(130), Rnd.Next(130))))
                    g.DrawString(t[i].ToString(), font, br, 4 + i * 23, Rnd.Next(6));
            c.Response.AddHeader("Cache-Control", "no-store");
            Send(c, 200, "image/png", Png(b));
        }
    }

    // Looks like a QR code (three finder squares, random modules) but encodes nothing.
    static void Qr(string name, int seed)
    {
        var path = Path.Combine(Data, "images", name);
        if (File.Exists(path)) return;
        const int n = 25, m = 6;
        var r = new Random(seed);
        using (var b = new Bitmap((n + 8) * m, (n + 8) * m))
        using (var g = Graphics.FromImage(b))
        {
            g.Clear(Color.White);
            for (int x = 0; x < n; x++)
                for (int y = 0; y < n; y++)
                {
                    bool dark = r.Next(2) == 0;
                    foreach (var o in new[] { new Point(0, 0), new Point(n - 7, 0), new Point(0, n - 7) })
                    {
                        int d = Math.Max(Math.Abs(x - o.X - 3), Math.Abs(y - o.Y - 3));
                        if (d <= 4) dark = d != 2 && d != 4;
                    }
                    if (dark) g.FillRectangle(Brushes.Black, (x + 4) * m, (y + 4) * m, m, m);
                }
            File.WriteAllBytes(path, Png(b));
        }
    }

    // The "installer" served at /download/setup.exe and /setup.exe, made anew at each request for the version_code
    // in version.json: a small program that "installs" that version as a real installer would, by writing it into
    // LOCAL_VERSION_CODE of ClientUpdateStatus.ini in the program's folder (the program downloads its installer into
    // the Package folder inside its own folder, so that is the folder above the installer), and exits. It is a .NET
    // exe, so Mono starts it (Process.Start) as Windows starts a real installer.
    static void Setup()
    {
        var dir = Path.Combine(Data, "download");
        Directory.CreateDirectory(dir);
        var ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("setup"), AssemblyBuilderAccess.Save, dir);
        var t = ab.DefineDynamicModule("setup", "setup.exe").DefineType("Setup");
        var m = t.DefineMethod("Main", MethodAttributes.Static | MethodAttributes.Public, typeof(void), Type.EmptyTypes);
        var il = m.GetILGenerator();
        var code = (string)Load("version.json")["version_code"];
        il.EmitWriteLine("BRIROVIA setup stand-in: installing version " + code);
        var dirName = typeof(Path).GetMethod("GetDirectoryName", new[] { typeof(string) });
        il.Emit(OpCodes.Call, typeof(Assembly).GetMethod("GetEntryAssembly"));
        il.Emit(OpCodes.Callvirt, typeof(Assembly).GetProperty("Location").GetGetMethod());
        il.Emit(OpCodes.Call, dirName);
        il.Emit(OpCodes.Call, dirName);
        il.Emit(OpCodes.Ldstr, "ClientUpdateStatus.ini");
        il.Emit(OpCodes.Call, typeof(Path).GetMethod("Combine", new[] { typeof(string), typeof(string) }));
        il.Emit(OpCodes.Ldstr, "[LOCALVERSION]\r\nLOCAL_VERSION_CODE=" + code + "\r\n");
        il.Emit(OpCodes.Call, typeof(File).GetMethod("WriteAllText", new[] { typeof(string), typeof(string) }));
        il.Emit(OpCodes.Ret);
        t.CreateType();
        ab.SetEntryPoint(m, PEFileKinds.ConsoleApplication);
        ab.Save("setup.exe");
    }

    // A 16x16 32-bit icon (BMP inside ICO, which every reader takes).
    static byte[] Ico()
    {
        using (var b = new Bitmap(16, 16))
        using (var g = Graphics.FromImage(b))
        using (var m = new MemoryStream())
        using (var w = new BinaryWriter(m))
        {
            g.Clear(Color.FromArgb(0, 120, 215));
            g.FillRectangle(Brushes.White, 4, 4, 8, 8);
            foreach (var v in new short[] { 0, 1, 1, 16 | 16 << 8, 0, 1, 32 }) w.Write(v);
            foreach (var v in new[] { 40 + 1024 + 64, 22, 40, 16, 32 }) w.Write(v);
            w.Write((short)1); w.Write((short)32);
            w.Write(new byte[24]);
            for (int y = 15; y >= 0; y--) for (int x = 0; x < 16; x++) w.Write(b.GetPixel(x, y).ToArgb());
            w.Write(new byte[64]);
            return m.ToArray();
        }
    }

    static byte[] Png(Image b) { using (var m = new MemoryStream()) { b.Save(m, ImageFormat.Png); return m.ToArray(); } }

    static string Mime(string file)
    {
        switch (Path.GetExtension(file).ToLowerInvariant())
        {
            case ".html": return "text/html; charset=utf-8";
            case ".png": return "image/png";
            case ".ico": return "image/x-icon";
            case ".pdf": return "application/pdf";
            case ".xlsx": return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            default: return "application/octet-stream";
        }
    }

    static void Json(HttpListenerContext c, object o) => Send(c, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(o)));

    static void Send(HttpListenerContext c, int code, string type, byte[] body)
    {
        c.Response.StatusCode = code;
        c.Response.ContentType = type;
        c.Response.ContentLength64 = body.Length;
        c.Response.OutputStream.Write(body, 0, body.Length);
        c.Response.Close();
    }
}
