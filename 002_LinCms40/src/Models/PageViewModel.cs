/*
 * View model of the public pages: PageController fills PageData from the site settings and the
 * request URL, and fills SearchPalameter only for the search page, whose Class entries are the
 * category ids 1 to 3 that /api/Search takes.
 */
namespace IxdaBex.Zalsatia.Web.Public.Models;

public class PageViewModel
{
    public string orgName { get; set; }
    public PageData PageData { get; set; } = new();
    public SearchPalameter SearchPalameter { get; set; } = new();
}

public class PageData
{
    public int LayoutType { get; set; }
    public string Title { get; set; }
    public string SiteName { get; set; }
    public string Description { get; set; }
    public string CurrentUrl { get; set; }
    public bool VisibleHeader { get; set; } = true;
    public bool VisibleFooter { get; set; } = true;
}

public class SearchPalameter
{
    public List<SearchClass> Class { get; set; } = [];
    public int SearchId { get; set; }
    public string SearchText { get; set; }
}

public record SearchClass(int Id, string Name);
