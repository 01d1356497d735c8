/*
 * Serves the article admin page and its JSON API: a grid list through DataSourceLoader, single
 * reads, and create, update and delete, where create and update share one Save that validates the
 * title and description and copies the editable fields.
 */
using DevExtreme.AspNet.Data;
using IxdaBex.Coker.Application.Shared.Dto.Article;
using IxdaBex.Coker.Core;
using Microsoft.AspNetCore.Mvc;

namespace IxdaBex.Coker.Web.MVC.Controllers;

public class ContentManagementController(CokerDbContext db) : Controller
{
    public IActionResult NewArticle() => View();

    /// <summary>
    /// The projection keeps Html and Css out of the list, and DataSourceLoader adds the grid's
    /// filter, sort and paging to the query before it runs.
    /// </summary>
    [HttpGet("/api/Article/GetAllList")]
    public IActionResult GetAllList(DataSourceLoadOptions options) => new JsonResult(DataSourceLoader.Load(db.Articles.Select(a => new ArticleDataGetDto
    {
        Id = a.Id, Title = a.Title, Description = a.Description, Visible = a.Visible, SerNO = a.SerNO, Popular = a.Popular, PopularVisible = a.PopularVisible,
    }), options), OrderManagementController.GridJson);

    [HttpGet("/api/Article/Get/{id}")]
    public IActionResult Get(int id) => db.Articles.Find(id) is { } a ? Json(a) : NotFound();

    [HttpPost("/api/Article/Create")]
    public IActionResult Create([FromBody] Article input) => Save(new Article(), input);

    [HttpPut("/api/Article/Update")]
    public IActionResult Update([FromBody] Article input) => db.Articles.Find(input.Id) is { } a ? Save(a, input) : NotFound();

    /// <summary>Without a sort number of its own, the article takes the next after the highest.</summary>
    IActionResult Save(Article article, Article input)
    {
        if (string.IsNullOrWhiteSpace(input.Title) || string.IsNullOrWhiteSpace(input.Description))
            return BadRequest("請輸入標題與描述");
        article.Title = input.Title;
        article.Description = input.Description;
        article.Visible = input.Visible;
        article.PopularVisible = input.PopularVisible;
        // + binds before ??, so an empty table gives null + 1 = null and then 1; with sort numbers
        // 1 to 3 a new article gets 4.
        article.SerNO = input.SerNO > 0 ? input.SerNO : db.Articles.Max(a => (int?)a.SerNO) + 1 ?? 1;
        article.Html = input.Html;
        article.Css = input.Css;
        // Only an article made by Create still has Id 0; one found by Update is tracked, so
        // SaveChanges writes the copied fields.
        if (article.Id == 0) db.Articles.Add(article);
        db.SaveChanges();
        return Json(article);
    }

    [HttpDelete("/api/Article/Delete/{id}")]
    public IActionResult Delete(int id)
    {
        if (db.Articles.Find(id) is not { } a) return NotFound();
        db.Articles.Remove(a);
        db.SaveChanges();
        return Ok();
    }
}
