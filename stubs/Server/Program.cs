// Stands in for two outside servers: (a) the suite's list server (POST /api/v1/crud/sts/...: a user's save-to
// lists, the leads sent to them, the count of new leads) and (b) the supplier directory web site (GET listing
// pages per category, supplier pages, name-location search pages). Loopback only, port = first argument.
// Every answer is computed from site.json and what was sent while running (kept in memory).
using System.Net;
using System.Text;
using System.Text.Json;

namespace StubServer
{
    class Supplier
    {
        public string Name { get; set; }
        public string Slug { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Website { get; set; }
        public List<string> Keywords { get; set; } = new();
    }

    class Category
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<Supplier> Suppliers { get; set; } = new();
    }

    class ListSeed
    {
        public string Name { get; set; }
        public string Category { get; set; }
    }

    class SiteData
    {
        public List<ListSeed> Lists { get; set; } = new();
        public List<Category> Categories { get; set; } = new();
    }

    class UserList
    {
        public string Id, ListId, Name, Category, ToolId, ToolCode, Owner, Created, Updated;
        public Dictionary<string, JsonElement> Leads = new();
    }

    static class Program
    {
        const int ListPageSize = 10, SearchPageSize = 2;
        static SiteData Data;
        static readonly Dictionary<string, List<UserList>> Users = new();
        static readonly Dictionary<string, int> NewLeads = new();
        static int LastId;

        static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : "5077";
            Data = JsonSerializer.Deserialize<SiteData>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "site.json")),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip });
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                var ctx = listener.GetContext();
                try
                {
                    var raw = ctx.Request.RawUrl ?? "/";
                    var path = raw.Split('?')[0];
                    if (path.StartsWith("/api/"))
                    {
                        var body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        using var doc = JsonDocument.Parse(body.Length == 0 ? "{}" : body);
                        var (status, answer) = ctx.Request.HttpMethod == "POST" ? Api(path, doc.RootElement) : (404, new { message = "not found" });
                        Send(ctx, status, "application/json", JsonSerializer.Serialize(answer));
                    }
                    else
                    {
                        var (status, html) = ctx.Request.HttpMethod == "GET" ? Site(path, Query(raw)) : (404, NotFound());
                        Send(ctx, status, "text/html", html);
                    }
                }
                catch (Exception ex)
                {
                    Send(ctx, 400, "application/json", JsonSerializer.Serialize(new { message = ex.Message }));
                }
            }
        }

        static void Send(HttpListenerContext ctx, int status, string type, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type + "; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // (a) the suite's list server

        static (int, object) Api(string path, JsonElement req)
        {
            var paths = new[] { "data-mynobox-list-setting", "save-mynobox-list-setting", "save-mynobox-list-data", "data-mynobox-count-new-message" };
            var name = path.StartsWith("/api/v1/crud/sts/") ? path.Substring(17) : "";
            if (!paths.Contains(name))
                return (404, new { message = "not found" });
            var user = Str(req, "user");
            if (user.Length == 0)
                return (200, new { message = "user is required" });
            var lists = ListsOf(user, req);
            switch (name)
            {
                case "data-mynobox-list-setting":
                    return (200, new { data = lists.Select(Row).ToList() });
                case "save-mynobox-list-setting":
                    var listName = Str(req, "new_list_name").Trim();
                    if (listName.Length == 0)
                        return (200, new { message = "new_list_name is required" });
                    if (lists.Any(l => l.Name.Equals(listName, StringComparison.OrdinalIgnoreCase)))
                        return (200, new { message = "list '" + listName + "' already exists" });
                    var created = NewList(listName, null, user, req);
                    lists.Add(created);
                    return (200, new { data = created.ListId });
                case "save-mynobox-list-data":
                    var ids = req.TryGetProperty("list_ids", out var idsJs) ? idsJs.EnumerateArray().Select(Text).ToList() : new List<string>();
                    var named = ids.Select(id => lists.FirstOrDefault(l => l.ListId == id)
                        ?? lists.FirstOrDefault(l => l.Name.Equals(id.Trim(), StringComparison.OrdinalIgnoreCase))).ToList();
                    var unknown = ids.Where((id, i) => named[i] == null).ToList();
                    if (unknown.Count > 0)
                        return (200, new { message = "unknown list: " + string.Join(", ", unknown) });
                    if (req.TryGetProperty("data", out var leads))
                        foreach (var lead in leads.EnumerateArray())
                            foreach (var list in named.Where(l => !l.Leads.ContainsKey(Str(lead, "url"))))
                            {
                                list.Leads[Str(lead, "url")] = lead.Clone();
                                list.Updated = Now();
                                NewLeads[user] = NewLeads.GetValueOrDefault(user) + 1;
                            }
                    return (200, new { data = named.SelectMany(l => l.Leads.Keys).Distinct().ToList() });
                default:
                    var count = NewLeads.GetValueOrDefault(user);
                    NewLeads[user] = 0;
                    return (200, new { data = count });
            }
        }

        static List<UserList> ListsOf(string user, JsonElement req)
        {
            if (!Users.TryGetValue(user, out var lists))
                Users[user] = lists = Data.Lists.Select(s => NewList(s.Name, s.Category, user, req)).ToList();
            return lists;
        }

        static UserList NewList(string name, string category, string user, JsonElement req)
        {
            LastId++;
            return new UserList
            {
                Id = LastId.ToString(), ListId = (100000 + LastId).ToString(), Name = name, Category = category,
                ToolId = Str(req, "parent_tool_id"), ToolCode = Str(req, "parent_tool_code"), Owner = user,
                Created = Now(), Updated = Now()
            };
        }

        static Dictionary<string, string> Row(UserList l)
        {
            var count = l.Leads.Count.ToString();
            var row = new Dictionary<string, string>
            {
                ["id"] = l.Id, ["tool_id"] = l.ToolId, ["tool_code"] = l.ToolCode, ["list_name"] = l.Name, ["list_id"] = l.ListId,
                ["total_url"] = count, ["total_scraped"] = count, ["total_mynobox"] = count,
                ["created_at"] = l.Created, ["updated_at"] = l.Updated, ["owned_by"] = l.Owner
            };
            if (l.Category != null)
                row["category"] = l.Category;
            return row;
        }

        static string Str(JsonElement obj, string name) =>
            obj.ValueKind == JsonValueKind.Object && obj.TryGetProperty(name, out var v) ? Text(v) : "";

        static string Text(JsonElement v) =>
            v.ValueKind == JsonValueKind.String ? v.GetString() : v.ValueKind == JsonValueKind.Null ? "" : v.GetRawText();

        static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        // (b) the supplier directory web site

        static (int, string) Site(string path, Dictionary<string, string> q)
        {
            if (path == "/directory")
                return (200, ListingPage(q.GetValueOrDefault("search_cat", ""), PageNo(q, "page")));
            if (path == "/name-location-respond.php")
                return (200, Search(q.GetValueOrDefault("cond", ""), PageNo(q, "p")));
            var found = All().FirstOrDefault(x => path == "/supplier/" + x.S.Slug);
            return found.S != null ? (200, SupplierPage(found.C, found.S)) : (404, NotFound());
        }

        static string ListingPage(string catId, int page)
        {
            var cat = Data.Categories.FirstOrDefault(c => c.Id == catId);
            var items = cat?.Suppliers.Skip((page - 1) * ListPageSize).Take(ListPageSize).ToList() ?? new List<Supplier>();
            var body = new StringBuilder("<h1>" + E(cat?.Name ?? "Directory") + "</h1>\n");
            if (items.Count == 0)
                body.Append("<h2>No result found</h2>\n");
            foreach (var s in items)
                body.Append($"<div class=\"company\"><a class=\"company-name\" href=\"/supplier/{E(s.Slug)}\">{E(s.Name)}</a><span class=\"location\">{E(s.City)}, {E(s.State)}</span></div>\n");
            if (items.Count > 0 && cat.Suppliers.Count > page * ListPageSize)
                body.Append($"<div class=\"pagination\"><a class=\"next\" href=\"/directory?search_cat={E(cat.Id)}&page={page + 1}\">Next</a></div>\n");
            return Page(cat?.Name ?? "Directory", body.ToString());
        }

        static string SupplierPage(Category c, Supplier s) => Page(s.Name,
            $"<h1>{E(s.Name)}</h1>\n<div class=\"category\">{E(c.Name)}</div>\n<div class=\"address\">{E(s.Address)}</div>\n" +
            $"<div><span class=\"city\">{E(s.City)}</span>, <span class=\"state\">{E(s.State)}</span></div>\n<div class=\"phone\">{E(s.Phone)}</div>\n" +
            $"<a class=\"website\" href=\"{E(s.Website)}\">{E(s.Website)}</a>\n<div class=\"keywords\">{E(string.Join(", ", s.Keywords))}</div>\n");

        static string Search(string cond, int page)
        {
            var words = cond.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            // Every supplier of the directory is in India, so the country is searched too.
            var hits = All().Where(x => words.All(w => string.Join("\n", new[] { x.S.Name, x.C.Name, x.S.City, x.S.State, "India" }.Concat(x.S.Keywords))
                .Contains(w, StringComparison.OrdinalIgnoreCase))).ToList();
            var pages = (hits.Count + SearchPageSize - 1) / SearchPageSize;
            var items = hits.Skip((page - 1) * SearchPageSize).Take(SearchPageSize).ToList();
            string Link(int p) => "/name-location-respond.php?&cond=" + WebUtility.UrlEncode(cond) + "&p=" + p;
            var body = new StringBuilder("<h1>Search results for " + E(cond) + "</h1>\n");
            if (items.Count == 0)
                return Page("Search results", body.Append("<h2>No result found</h2>\n").ToString());
            foreach (var x in items)
                body.Append($"<div class=\"result\"><a class=\"heading\" href=\"/supplier/{E(x.S.Slug)}\">{E(x.S.Name)} ({E(x.S.City)})</a>\n<div class=\"keyword_length\">{E(x.S.Address)}</div></div>\n");
            body.Append("<ul class=\"pagination\">\n");
            for (var k = 1; k <= pages; k++)
                body.Append($"<li class=\"hidden-xs\"><a href=\"{Link(k)}\">{k}</a></li>\n");
            body.Append(page < pages ? $"<li class=\"hidden-xs\"><a href=\"{Link(page + 1)}\">Next</a></li>\n" : "<li class=\"hidden-xs\"><a>Disable</a></li>\n");
            return Page("Search results", body.Append("</ul>\n").ToString());
        }

        static IEnumerable<(Category C, Supplier S)> All() => Data.Categories.SelectMany(c => c.Suppliers.Select(s => (c, s)));

        static Dictionary<string, string> Query(string raw)
        {
            var q = new Dictionary<string, string>();
            var i = raw.IndexOf('?');
            foreach (var pair in (i < 0 ? "" : raw.Substring(i + 1)).Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split('=', 2);
                q.TryAdd(WebUtility.UrlDecode(kv[0]), WebUtility.UrlDecode(kv.Length > 1 ? kv[1] : ""));
            }
            return q;
        }

        static int PageNo(Dictionary<string, string> q, string key) =>
            int.TryParse(q.GetValueOrDefault(key, ""), out var p) && p > 1 ? p : 1;

        static string Page(string title, string body) =>
            $"<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{E(title)}</title></head>\n<body>\n{body}</body></html>\n";

        static string NotFound() => Page("Not found", "<h1>Not found</h1>\n");

        static string E(string s) => WebUtility.HtmlEncode(s ?? "");
    }
}
