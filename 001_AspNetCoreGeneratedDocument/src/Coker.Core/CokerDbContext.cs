/*
 * Defines the SQLite model of orders with their items, articles and products, and the data an
 * empty database is seeded with. OrderHeader and Article extend the grid DTOs, so every grid
 * column is a column of the entity itself, and the controllers project back onto the DTOs for
 * their lists. Order items hang off OrderHeader.Items and are read only where a query includes
 * them. Seed.Fill must run once, on a freshly created database: it adds twelve orders, three
 * articles and twenty-four products in one SaveChanges, and the tests rely on the ids this yields,
 * 1 upward in insertion order.
 */
using IxdaBex.Coker.Application.Shared.Dto.Article;
using IxdaBex.Coker.Application.Shared.Dto.Order;
using IxdaBex.Zalsatia.Core;
using Microsoft.EntityFrameworkCore;

namespace IxdaBex.Coker.Core;

public class OrderHeader : OrderHeaderGetAllListDto
{
    public string OrdererEmail { get; set; }
    public string OrdererCellphone { get; set; }
    public string OrdererTelphone { get; set; }
    public string Recipient { get; set; }
    public string RecipientCellphone { get; set; }
    public string RecipientTelphone { get; set; }
    public int Subtotal { get; set; }
    public int Freight { get; set; }
    /// <summary>same: to the recipient; company: with title and uniform id.</summary>
    public string InvoiceType { get; set; }
    public string InvoiceRecipient { get; set; }
    public string InvoiceTitle { get; set; }
    public string UniformId { get; set; }
    public string InvoiceAddress { get; set; }
    public string Notes { get; set; }
    public string Memo { get; set; }
    /// <summary>The payment failure reason or the refund status.</summary>
    public string Message { get; set; }
    /// <summary>
    /// Starts empty, so an order loaded without Include shows no items even when it has some in the
    /// database.
    /// </summary>
    public List<OrderItem> Items { get; set; } = [];
}

public class OrderItem
{
    public int Id { get; set; }
    public int OrderHeaderId { get; set; }
    public string ImagePath { get; set; }
    public string Title { get; set; }
    public string Spec { get; set; }
    public string Describe { get; set; }
    public int Price { get; set; }
    public int Quantity { get; set; }
    /// <summary>
    /// Has no setter, so it is worked out from Price and Quantity on each read, e.g. 3200 x 2 gives
    /// 6400.
    /// </summary>
    public int Subtotal => Price * Quantity;
}

public class Article : ArticleDataGetDto
{
    public string Html { get; set; }
    public string Css { get; set; }
    /// <summary>
    /// Set when the object is built, so a new article from ContentManagementController.Save gets
    /// the current local time, and an update keeps the stored value because Save never copies it.
    /// </summary>
    public DateTime CreationTime { get; set; } = DateTime.Now;
}

public class CokerDbContext(DbContextOptions<CokerDbContext> options) : DbContext(options)
{
    public DbSet<OrderHeader> Orders { get; set; }
    public DbSet<Article> Articles { get; set; }
    public DbSet<Product> Products { get; set; }
}

/// <summary>Nothing in the program creates orders or products: this fills an empty database.</summary>
public static class Seed
{
    public static void Fill(CokerDbContext db)
    {
        // Seven states with 已付款 twice; order i + 1 takes states[i % 7], so orders 2, 7 and 9 are
        // paid and orders 4 and 11 cancelled.
        string[] states = ["待付款", "已付款", "已出貨", "已取消", "付款失敗", "已退款", "已付款"];
        string[] names = ["王小明", "林美華", "陳大文", "張雅婷", "李志強", "黃淑芬", "吳建宏"];
        for (var i = 0; i < 12; i++)
        {
            var state = states[i % states.Length];
            var items = new List<OrderItem>
            {
                new() { ImagePath = "/upload/logo.png", Title = "智慧馬桶座", Spec = "白色", Describe = "瞬熱式", Price = 12800, Quantity = 1 },
                new() { ImagePath = "/upload/logo.png", Title = "淋浴龍頭", Spec = "銀色", Describe = "恆溫", Price = 3200, Quantity = i % 3 + 1 },
            };
            // 12800 plus 3200 x (i % 3 + 1) gives 16000, 19200 or 22400, so freight is always 0
            // here and Total equals Subtotal.
            var subtotal = items.Sum(x => x.Subtotal);
            db.Orders.Add(new OrderHeader
            {
                MemberId = $"M{1001 + i}", CreationTime = new DateTime(2026, 11, 1 + i, 10 + i, 0, 0),
                Orderer = names[i % names.Length], OrdererEmail = $"member{1001 + i}@example.com", OrdererCellphone = $"0912-0000{i:D2}", OrdererTelphone = "02-2700-0000",
                Recipient = names[(i + 1) % names.Length], RecipientCellphone = $"0988-0000{i:D2}", RecipientTelphone = "04-2200-0000",
                RecipientAddress = $"台北市信義區松仁路{i + 1}號", Shipping = i % 2 == 0 ? "宅配" : "超商取貨", Payment = i % 2 == 0 ? "信用卡" : "ATM轉帳",
                State = state, Subtotal = subtotal, Freight = subtotal >= 8000 ? 0 : 150, Total = subtotal + (subtotal >= 8000 ? 0 : 150),
                InvoiceType = i % 2 == 0 ? "same" : "company", InvoiceRecipient = "同收件人", InvoiceTitle = "艾克斯股份有限公司", UniformId = "12345675",
                InvoiceAddress = $"台北市信義區松仁路{i + 1}號", Notes = i == 0 ? "請於平日送達" : "",
                Message = state switch { "付款失敗" => "信用卡授權失敗（餘額不足）", "已退款" => "退款已於 2026/11/20 完成", _ => "" },
                Items = items,
            });
        }
        // The third article is not visible, so the search never lists it.
        db.Articles.AddRange(
            new Article { Title = "關於我們", Description = "品牌故事與理念", Visible = true, SerNO = 1, Popular = 120, PopularVisible = true, Html = "<h1>關於我們</h1><p>淨．善．靚．美</p>", Css = "h1{color:#333}" },
            new Article { Title = "智慧馬桶選購指南", Description = "選購馬桶的五個重點", Visible = true, SerNO = 2, Popular = 58, Html = "<h1>選購指南</h1>" },
            new Article { Title = "草稿文章", Description = "尚未公開", Visible = false, SerNO = 3 });
        (string Title, int Price, string Tags, int Popular)[] products =
        [
            ("淨未來瞬熱式微電腦馬桶座", 25800, "馬桶,智慧", 95), ("全自動冷熱SPA按摩馬桶", 39800, "馬桶,智慧,SPA", 80),
            ("經典單體式馬桶", 8900, "馬桶", 40), ("壁掛式省水馬桶", 15600, "馬桶,省水", 55),
            ("獨立式美型浴缸", 32000, "浴缸,新品", 70), ("壓克力古典浴缸", 28500, "浴缸", 30),
            ("恆溫淋浴龍頭", 3200, "龍頭,新品", 65), ("省水面盆龍頭", 1800, "龍頭,省水", 20),
        ];
        string[] colors = ["白色", "黑色", "灰色"];
        // Three colour variants of each of the eight products: i % 8 picks the product and i / 8
        // the colour, each colour step adding 500; e.g. i = 9 gives P2010, the second product in
        // 黑色 at 39800 + 500 = 40300 with Popular 80 - 9 = 71.
        for (var i = 0; i < products.Length * colors.Length; i++)
        {
            var (title, price, tags, popular) = products[i % products.Length];
            db.Products.Add(new Product
            {
                ItemNo = $"P{2001 + i}", Title = $"{title}（{colors[i / products.Length]}）", Description = $"{title}，Nordal 品質保證",
                Image = "/upload/logo.png", Price = price + i / products.Length * 500, Tags = tags, Popular = popular - i,
                CreationTime = new DateTime(2026, 10, 1 + i),
            });
        }
        db.SaveChanges();
    }
}
