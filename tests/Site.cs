/*
 * Acts as a browser for the tests. One HttpClient with its own cookie container keeps the ASP.NET
 * session across calls. Every response goes through Load, which records the HTML and final URL and
 * fails the test on an error status. Post rebuilds a Web Forms postback from the last loaded page:
 * it copies the server form's fields, sets the event fields, then applies the caller's fields
 * after Name turns each control ID into its full name. A page must be loaded before Post or Name
 * is called.
 */
using System.Net;
using System.Text.RegularExpressions;

/// <summary>
/// A browser's part against the running site: cookies, GETs, and Web Forms postbacks that send back the
/// server form's fields as the page holds them, with the given ones changed (keyed by control ID).
/// </summary>
public class Site
{
    /// <summary>
    /// The trailing slash makes relative paths such as "Buyer/..." resolve under the base address.
    /// </summary>
    static readonly Uri Base = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/");
    /// <summary>
    /// The handler follows redirects by default, which is why Url shows where a sign-in or a
    /// session guard sent the browser.
    /// </summary>
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = Base,
        Timeout = TimeSpan.FromMinutes(3),
    };

    public string Html { get; private set; } = "";
    public Uri Url { get; private set; }

    public async Task Get(string path)
    {
        await Load(await client.GetAsync(path));
    }

    public async Task SignIn(string email = "buyer@example.com", string password = "buyer123")
    {
        await Get("Home.aspx");
        await Post(new() { ["txtEmail"] = email, ["txtPassword"] = password, ["btnLogin"] = "Sign in" });
    }

    public static async Task<Site> Open(string page, string email = "buyer@example.com", string password = "buyer123")
    {
        var site = new Site();
        await site.SignIn(email, password);
        await site.Get("Buyer/" + page);
        return site;
    }

    /// <summary>The same page in a browser whose session has gone.</summary>
    public Site WithoutSession() => new Site { Html = Html, Url = Url };

    /// <summary>Posts the page back; target and argument fill __EVENTTARGET and __EVENTARGUMENT.</summary>
    public async Task Post(Dictionary<string, string> fields, string target = "", string argument = "", (string Id, string FileName, byte[] Data)? file = null)
    {
        // Only the first form written exactly as <form method="post" is read.
        string form = Regex.Match(Html, "<form method=\"post\".*?</form>", RegexOptions.Singleline).Value;
        var values = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(form, "<input [^>]*>"))
        {
            string type = Attr(input.Value, "type"), name = Attr(input.Value, "name");
            // Keeps inputs that have no type or are hidden, text or password, plus checked radios
            // and checkboxes; buttons are left out, so only a button named in fields counts as
            // clicked.
            if (name != null && (type is null or "hidden" or "text" or "password" || input.Value.Contains("checked=")))
                values[name] = Attr(input.Value, "value") ?? "";
        }
        foreach (Match select in Regex.Matches(form, "<select [^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            // Without a selected option, the first option's value is sent, as a browser would send
            // it.
            Match option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!option.Success)
                option = Regex.Match(select.Groups[2].Value, "<option [^>]*value=\"([^\"]*)\"");
            values[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
        }
        values["__EVENTTARGET"] = target == "" ? "" : Name(target);
        values["__EVENTARGUMENT"] = argument;
        foreach (var field in fields)
        {
            // Image-button clicks arrive as ID.x and ID.y, so the suffix is cut off to look up the
            // name and put back afterwards; for example, ImageButton1.x becomes the full name plus
            // .x.
            string id = field.Key.EndsWith(".x") || field.Key.EndsWith(".y") ? field.Key[..^2] : field.Key;
            values[Name(id) + field.Key[id.Length..]] = field.Value;
        }
        HttpContent content = new FormUrlEncodedContent(values);
        // When there is a file, the same values are sent as multipart/form-data, which file
        // uploads need.
        if (file is var (fileId, fileName, data))
        {
            var multipart = new MultipartFormDataContent();
            foreach (var value in values)
                multipart.Add(new StringContent(value.Value), value.Key);
            multipart.Add(new ByteArrayContent(data), Name(fileId), fileName);
            content = multipart;
        }
        // Posts to the last loaded URL, query string included, not to the form's action attribute.
        await Load(await client.PostAsync(Url, content));
    }

    /// <summary>The full name of the control with this ID (the master page and containers prefix it).</summary>
    public string Name(string id)
    {
        // Finds the ID at the end of a chain of word$ prefixes, between a quote or semicolon and a
        // quote or ampersand, so it also matches inside HTML-encoded script quotes; the first
        // match in the page wins.
        Match m = Regex.Match(Html, "(?<=[\"';])((?:\\w+\\$)*" + Regex.Escape(id) + ")(?=[\"'&])");
        return m.Success ? m.Groups[1].Value : throw new KeyNotFoundException(id + " is not on " + Url);
    }

    static string Attr(string tag, string name)
    {
        // The leading space stops name from matching the tail of a longer attribute name.
        Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    async Task Load(HttpResponseMessage response)
    {
        Html = await response.Content.ReadAsStringAsync();
        // After redirects, RequestMessage holds the last request, so Url is the final address.
        Url = response.RequestMessage.RequestUri;
        // Html is stored first so that a failure message includes the returned page.
        Assert.True(response.IsSuccessStatusCode, Url + ": " + (int)response.StatusCode + "\n" + Html);
    }
}
