/*
 * Serves the public search and product pages and the search and product JSON APIs. Every action
 * first gets a new random nonce in ViewBag, and each page model carries the site settings plus the
 * current URL. Find merges visible articles and products into one paged list and, for products
 * only, counts the tags of the text matches.
 */
using System.Security.Cryptography;
using IxdaBex.Coker.Core;
using IxdaBex.Zalsatia.Web.Public.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace IxdaBex.Zalsatia.Web.Public.Controllers;

public class PageController(CokerDbContext db, IConfiguration config) : Controller
{
    public override void OnActionExecuting(ActionExecutingContext context) =>
        ViewBag.Nonce = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));

    PageViewModel Page(string orgName, string title) => new()
    {
        orgName = orgName,
        PageData = new()
        {
            Title = title, SiteName = config["Site:SiteName"], Description = config["Site:Description"],
            LayoutType = config.GetValue<int>("Site:LayoutType"), CurrentUrl = $"{Request.Scheme}://{Request.Host}{Request.Path}",
        },
    };

    [HttpGet("/{orgName}/Search")]
    public IActionResult Search(string orgName, int id = 1, string text = "")
    {
        var model = Page(orgName, "搜尋");
        model.SearchPalameter = new() { Class = [new(1, "全部"), new(2, "文章"), new(3, "產品")], SearchId = id, SearchText = text };
        return View("CustSearch", model);
    }

    [HttpGet("/{orgName}/ProductDemo")]
    public IActionResult ProductDemo(string orgName) => View(Page(orgName, "產品"));

    /// <summary>id: 1 all, 2 articles, 3 products; tags: comma separated, a product with any of them.</summary>
    [HttpGet("/api/Search")]
    public IActionResult Find(string orgName, int id = 1, string text = "", string tags = "", int page = 1, int size = 24)
    {
        text ??= "";
        // Skipped for id 3; the rows are read first, then shaped in memory.
        var articles = id == 3 ? [] : db.Articles.Where(a => a.Visible && (a.Title.Contains(text) || a.Description.Contains(text)))
            .OrderBy(a => a.SerNO).ToList()
            .Select(a => new { type = 2, title = a.Title, itemNo = "", description = a.Description, price = (int?)null, image = "/upload/logo.png", date = a.CreationTime, tags = Array.Empty<string>(), link = "" });
        var products = id == 2 ? [] : db.Products.Where(p => p.Title.Contains(text) || p.Description.Contains(text) || p.Tags.Contains(text))
            .OrderByDescending(p => p.Popular).ToList();
        // Counts tags over every text match before the tag filter, so text 馬桶 gives 智慧 a count of
        // 6 even with SPA,省水 ticked.
        var tagCounts = products.SelectMany(p => p.Tags.Split(',')).GroupBy(t => t).Select(g => new { name = g.Key, count = g.Count() }).ToList();
        var ticked = tags?.Split(',', StringSplitOptions.RemoveEmptyEntries) ?? [];
        // A product passes when no tag is ticked or one of its own tags equals a ticked one;
        // articles always come first.
        var items = articles.Concat(products.Where(p => ticked.Length == 0 || p.Tags.Split(',').Intersect(ticked).Any())
            .Select(p => new { type = 3, title = p.Title, itemNo = p.ItemNo, description = p.Description, price = (int?)p.Price, image = p.Image, date = p.CreationTime, tags = p.Tags.Split(','), link = $"/{orgName}/ProductDemo?id={p.Id}" }))
            .ToList();
        // total counts before paging: page 2 of 26 items at size 24 returns the last 2; tags is
        // null unless id is 3.
        return Json(new { total = items.Count, items = items.Skip((page - 1) * size).Take(size), tags = id == 3 ? tagCounts : null });
    }

    [HttpGet("/api/Product/GetAll")]
    public IActionResult Products() => Json(db.Products.OrderBy(p => p.Id).ToList());
}

public class ModalViewComponent : ViewComponent
{
    public IViewComponentResult Invoke(string identifier) => View(identifier);
}
