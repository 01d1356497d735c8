/*
 * Integration tests that run the whole app in memory through WebApplicationFactory. xUnit builds a
 * new instance per test, so each test gets its own temp folder with a fresh SQLite file and mail
 * folder, the seeding runs again and ids start at 1. Pages are checked by HTML fragments, the APIs
 * by JSON traced against the seeded data.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Xunit;

public class AppTests : IDisposable
{
    readonly string dir = Directory.CreateTempSubdirectory().FullName;
    readonly WebApplicationFactory<Program> app;
    readonly HttpClient client;

    public AppTests()
    {
        // UseSetting points the database and the mail pickup folder at this test's folder.
        app = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b
            .UseSetting("ConnectionStrings:Default", $"Data Source={dir}/test.db")
            .UseSetting("Mail:PickupDirectory", $"{dir}/mail"));
        client = app.CreateClient();
    }

    public void Dispose()
    {
        app.Dispose();
        // Pooled SQLite connections keep the file open, so the pools are cleared before the folder
        // is deleted.
        SqliteConnection.ClearAllPools();
        Directory.Delete(dir, true);
    }

    async Task<JsonElement> Get(string url) => JsonDocument.Parse(await client.GetStringAsync(url)).RootElement;

    static string[] Texts(JsonElement list, string key) => list.EnumerateArray().Select(e => e.GetProperty(key).ToString()).ToArray();

    [Theory]
    [InlineData("/OrderManagement/OrderList", "dxDataGrid({dataSource:DevExpress.data.AspNet.createStore({key:\"Id\",loadUrl:\"/api/Order/GetAllList\"")]
    [InlineData("/ContentManagement/NewArticle", "dxDataGrid({dataSource:DevExpress.data.AspNet.createStore({key:\"Id\",loadUrl:\"/api/Article/GetAllList\"")]
    [InlineData("/lcb/Search?id=3&text=馬桶", "placeholder=\"請輸入產品名稱、編號或標籤\"", "<button class=\"mx-1 active\" data-id=\"3\"", "搜尋<span class=\"px-1 searchText\">馬桶</span>共找到")]
    [InlineData("/lcb/Search?id=1", "placeholder=\"請輸入文章或產品關鍵字\"", "data-id=\"2\"", "<title>搜尋</title>")]
    [InlineData("/lcb/ProductDemo", "<title>產品 - Zalsatia</title>", "<link rel=\"canonical\" href=\"http://localhost/lcb/ProductDemo\" />",
        "<meta name=\"description\" content=\"衛浴設備與智慧馬桶\" />", "href=\"/lcb/home\"", "<h5 id=\"cartModalLabel\"", "<footer")]
    public async Task PagesOpenWithTheirContent(string url, params string[] expected)
    {
        // Razor encodes the Chinese text as character references, so the page is decoded before
        // matching.
        var html = WebUtility.HtmlDecode(await client.GetStringAsync(url));
        foreach (var e in expected) Assert.Contains(e, html);
    }

    [Fact]
    public async Task OrderGridFiltersSearchesSortsAndPagesOnTheServer()
    {
        const string list = "/api/Order/GetAllList?requireTotalCount=true";
        var paid = await Get(list + "&filter=[[\"State\",\"=\",\"已付款\"]]");
        // The seed states cycle through seven entries, so orders 2, 7 and 9 are the paid ones.
        Assert.Equal(["已付款", "已付款", "已付款"], Texts(paid.GetProperty("data"), "State"));
        var search = await Get(list + "&filter=[[\"Orderer\",\"contains\",\"林\"],\"or\",[\"Total\",\"=\",\"22400\"]]");
        // 林 is in 林美華, orderer of 2 and 9; 22400 is the total of orders 3, 6, 9 and 12 (i % 3 =
        // 2), giving 2, 3, 6, 9, 12 in table order.
        Assert.Equal(["2", "3", "6", "9", "12"], Texts(search.GetProperty("data"), "Id"));
        var not = await Get(list + "&filter=[\"!\",[[\"State\",\"=\",\"已付款\"],\"or\",[\"CreationTime\",\"<\",\"2026/11/08 00:00:00\"]]]");
        // Orders 1 to 7 fall before the cutoff and 9 is paid; negating the or leaves 8, 10, 11 and
        // 12.
        Assert.Equal(["8", "10", "11", "12"], Texts(not.GetProperty("data"), "Id"));
        var page = await Get(list + "&skip=2&take=2&sort=[{\"selector\":\"Total\",\"desc\":true},{\"selector\":\"Id\",\"desc\":false}]");
        Assert.Equal(12, page.GetProperty("totalCount").GetInt32());
        // Total descending, then Id: 3, 6, 9 and 12 at 22400 lead, so skipping 2 and taking 2
        // gives 9 and 12, while totalCount is counted before paging.
        Assert.Equal(["9", "12"], Texts(page.GetProperty("data"), "Id"));
    }

    [Fact]
    public async Task OrderDetailSavesStateAndMemoButNotTheStateOfAClosedOrder()
    {
        var order = await Get("/api/Order/Get/1");
        Assert.Equal(2, order.GetProperty("items").GetArrayLength());
        Assert.Equal("王小明", order.GetProperty("orderer").GetString());
        (await client.PostAsJsonAsync("/api/Order/Save", new { id = 1, state = "已出貨", memo = "備註" })).EnsureSuccessStatusCode();
        order = await Get("/api/Order/Get/1");
        Assert.Equal(("已出貨", "備註"), (order.GetProperty("state").GetString(), order.GetProperty("memo").GetString()));
        // Order 4 is 已取消, so changing its state is refused, but saving 已取消 again with a memo
        // passes.
        var refused = await client.PostAsJsonAsync("/api/Order/Save", new { id = 4, state = "已付款", memo = "" });
        Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        (await client.PostAsJsonAsync("/api/Order/Save", new { id = 4, state = "已取消", memo = "只改備註" })).EnsureSuccessStatusCode();
        Assert.Equal("已取消", (await Get("/api/Order/Get/4")).GetProperty("state").GetString());
    }

    [Fact]
    public async Task OrderMailLandsInThePickupFolder()
    {
        (await client.PostAsync("/api/Order/SendMail/3?type=shipping", null)).EnsureSuccessStatusCode();
        var mail = File.ReadAllText(Assert.Single(Directory.GetFiles($"{dir}/mail", "*.eml")));
        Assert.Contains("To: member1003@example.com", mail);
    }

    [Fact]
    public async Task PickingListHoldsThePaidOrdersOnly()
    {
        var html = WebUtility.HtmlDecode(await client.GetStringAsync("/Remort/R001"));
        Assert.Contains("訂單編號 2", html);
        Assert.Contains("訂單編號 9", html);
        // The < keeps 訂單編號 1 from matching inside 12; order 1 is still awaiting payment.
        Assert.DoesNotContain("訂單編號 1<", html);
        // Order 2 is seed index 1, so its 淋浴龍頭 quantity is 1 % 3 + 1 = 2.
        Assert.Contains("<td>淋浴龍頭</td><td>銀色</td><td>2</td>", html);
    }

    [Fact]
    public async Task ArticlesAreCreatedUpdatedAndDeleted()
    {
        Assert.Equal(HttpStatusCode.BadRequest, (await client.PostAsJsonAsync("/api/Article/Create", new { title = "", description = "d" })).StatusCode);
        var created = await (await client.PostAsJsonAsync("/api/Article/Create", new { title = "新文章", description = "描述", visible = true })).Content.ReadFromJsonAsync<JsonElement>();
        // No sort number given: the seeded 1 to 3 make it 4.
        Assert.Equal(4, created.GetProperty("serNO").GetInt32());
        var id = created.GetProperty("id").GetInt32();
        (await client.PutAsJsonAsync("/api/Article/Update", new { id, title = "改過", description = "描述", serNO = 9, html = "<p>版面</p>", css = "p{color:red}" })).EnsureSuccessStatusCode();
        var article = await Get($"/api/Article/Get/{id}");
        Assert.Equal(("改過", 9, "<p>版面</p>", "p{color:red}"), (article.GetProperty("title").GetString(), article.GetProperty("serNO").GetInt32(),
            article.GetProperty("html").GetString(), article.GetProperty("css").GetString()));
        var grid = await Get("/api/Article/GetAllList?requireTotalCount=true&filter=[\"Title\",\"startswith\",\"改\"]");
        // No seeded title starts with 改, so only the updated article matches.
        Assert.Equal([id.ToString()], Texts(grid.GetProperty("data"), "Id"));
        (await client.DeleteAsync($"/api/Article/Delete/{id}")).EnsureSuccessStatusCode();
        Assert.Equal(3, (await Get("/api/Article/GetAllList?requireTotalCount=true")).GetProperty("totalCount").GetInt32());
    }

    [Fact]
    public async Task SearchFindsByTextCategoryAndTagWithPages()
    {
        var text = await Get("/api/Search?orgName=lcb&id=1&text=浴缸");
        // No visible article mentions 浴缸; the two bathtub products in three colours make 6, and
        // tags is null for id 1.
        Assert.Equal(6, text.GetProperty("total").GetInt32());
        Assert.Equal(JsonValueKind.Null, text.GetProperty("tags").ValueKind);
        Assert.Equal(["關於我們", "智慧馬桶選購指南"], Texts((await Get("/api/Search?id=2")).GetProperty("items"), "title"));
        var products = await Get("/api/Search?id=3&text=馬桶&tags=SPA,省水");
        Assert.Equal(6, products.GetProperty("total").GetInt32());
        // The 12 馬桶 variants match the text; SPA and 省水 each tag one product in 3 variants, so 6
        // pass, while 智慧 is counted over all 12 matches: 6.
        Assert.Equal("6", products.GetProperty("tags").EnumerateArray().Single(t => t.GetProperty("name").GetString() == "智慧").GetProperty("count").ToString());
        var second = await Get("/api/Search?id=1&page=2");
        // 2 visible articles plus 24 products make 26; page 2 at size 24 holds the last 2.
        Assert.Equal((26, 2), (second.GetProperty("total").GetInt32(), second.GetProperty("items").GetArrayLength()));
    }

    [Fact]
    public async Task ProductEndpointListsTheProductsWithTags()
    {
        var products = await Get("/api/Product/GetAll");
        Assert.Equal(24, products.GetArrayLength());
        // Ordered by Id, the first is P2001, the first seed product.
        Assert.Equal("馬桶,智慧", products[0].GetProperty("tags").GetString());
    }
}
