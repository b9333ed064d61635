// Starts ./start.sh on free loopback ports against a copy of web/ with a database made fresh from
// schema.sql, and drives the pages as a browser does: cookies, hidden fields, postbacks, uploads.
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Site : IDisposable
{
    readonly string root = Directory.CreateTempSubdirectory().FullName;
    readonly Process server;
    public readonly Uri Address;
    public readonly string Web;

    public Site()
    {
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "start.sh")))
            repo = Path.GetDirectoryName(repo);
        Web = Path.Combine(root, "web");
        foreach (string file in Directory.GetFiles(Path.Combine(repo, "web"), "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(Web, Path.GetRelativePath(Path.Combine(repo, "web"), file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            if (!file.EndsWith(".db") && !file.Contains("/pic/"))
                File.Copy(file, copy);
        }
        var listeners = new[] { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
        foreach (var listener in listeners)
            listener.Start();
        var ports = listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToArray();
        foreach (var listener in listeners)
            listener.Stop();
        var info = new ProcessStartInfo("bash", [Path.Combine(repo, "start.sh")]);
        info.Environment["PORT"] = ports[0].ToString();
        info.Environment["FCGI_PORT"] = ports[1].ToString();
        info.Environment["WEB_ROOT"] = Web;
        server = Process.Start(info);
        Address = new Uri($"http://127.0.0.1:{ports[0]}/");
        for (var until = DateTime.Now.AddMinutes(3); ; Thread.Sleep(500))
        {
            try { new Client(this).Get(""); break; }
            catch when (DateTime.Now < until && !server.HasExited) { }
        }
    }

    public object Sql(string sql, params object[] values)
    {
        using var conn = new SqliteConnection("Data Source=" + Path.Combine(Web, "App_Data", "site.db") + ";Pooling=False");
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        for (int i = 0; i < values.Length; i++)
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        return cmd.ExecuteScalar();
    }

    public void Dispose()
    {
        Process.Start("kill", server.Id.ToString()).WaitForExit();
        server.WaitForExit();
        Directory.Delete(root, true);
    }
}

public class Client(Site site)
{
    /// <summary>
    /// The cookie container keeps this client's session cookie across its requests.
    /// </summary>
    readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = site.Address };
    public string Html;

    public string Get(string path) => Html = http.GetStringAsync(path).Result;

    // Posts the last page back with its hidden fields; fields may set __EVENTTARGET and __EVENTARGUMENT.
    public string PostBack(string path, (string, string)[] fields, (string name, string type, byte[] data)? file = null)
    {
        // Only hidden inputs written as type, name, id, value in that order are read; their values
        // are HTML-decoded because they are attribute text.
        var values = Regex.Matches(Html, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // Given fields override hidden ones of the same name, for example __EVENTTARGET.
        foreach (var (name, value) in fields)
            values[name] = value;
        var form = new MultipartFormDataContent();
        foreach (var (name, value) in values)
            form.Add(new StringContent(value), name);
        // The file goes under the field name FileUpload1 with the given file name and content
        // type, which are the two things the upload page checks.
        if (file is var (fileName, type, data))
        {
            var part = new ByteArrayContent(data);
            part.Headers.ContentType = new(type);
            form.Add(part, "FileUpload1", fileName);
        }
        return Post(path, form);
    }

    /// <summary>
    /// A plain form post without hidden fields, for pages that answer the first request.
    /// </summary>
    public string Post(string path, params (string name, string value)[] fields) =>
        Post(path, new FormUrlEncodedContent(fields.Select(f => KeyValuePair.Create(f.name, f.value))));

    public string Post(string path, HttpContent content)
    {
        var response = http.PostAsync(path, content).Result;
        // Any status outside 2xx throws, so a server error fails the test.
        response.EnsureSuccessStatusCode();
        // The response is kept in Html so that the next PostBack posts this page's fields.
        return Html = response.Content.ReadAsStringAsync().Result;
    }
}

/// <summary>
/// Binds the name site to Site, so every class marked with that collection shares one server.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }
