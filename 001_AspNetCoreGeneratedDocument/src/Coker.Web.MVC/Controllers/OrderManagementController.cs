/*
 * Backs the order admin page: a grid list, order detail with items, saving state and memo, and
 * mailing an order notice or shipping notice built from the stored order. Mail goes to the SMTP
 * host in the Mail settings or, without a host, into a pickup folder as files. RemortController
 * serves the picking list of paid orders.
 */
using System.Net.Mail;
using System.Text.Json;
using DevExtreme.AspNet.Data;
using IxdaBex.Coker.Application.Shared.Dto.Order;
using IxdaBex.Coker.Core;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace IxdaBex.Coker.Web.MVC.Controllers;

public class OrderManagementController(CokerDbContext db, IConfiguration config, IWebHostEnvironment env) : Controller
{
    /// <summary>The grids bind to the DTO names as written.</summary>
    public static readonly JsonSerializerOptions GridJson = new();
    /// <summary>
    /// An order in one of these states keeps its state: Save refuses any other state for it.
    /// </summary>
    static readonly string[] Closed = ["已取消", "付款失敗"];

    public IActionResult OrderList() => View();

    [HttpGet("/api/Order/GetAllList")]
    public IActionResult GetAllList(DataSourceLoadOptions options) => new JsonResult(DataSourceLoader.Load(db.Orders.Select(o => new OrderHeaderGetAllListDto
    {
        Id = o.Id, MemberId = o.MemberId, CreationTime = o.CreationTime, Orderer = o.Orderer, RecipientAddress = o.RecipientAddress,
        Shipping = o.Shipping, Payment = o.Payment, State = o.State, Total = o.Total,
    }), options), GridJson);

    [HttpGet("/api/Order/Get/{id}")]
    public IActionResult Get(int id)
    {
        var order = db.Orders.Include(o => o.Items).FirstOrDefault(o => o.Id == id);
        return order == null ? NotFound() : Json(order);
    }

    public record SaveInput(int Id, string State, string Memo);

    [HttpPost("/api/Order/Save")]
    public IActionResult Save([FromBody] SaveInput input)
    {
        var order = db.Orders.Find(input.Id);
        if (order == null) return NotFound();
        // Saving the same state passes, so a closed order's memo can still change: order 4 (已取消)
        // to 已付款 gives 400, to 已取消 succeeds.
        if (order.State != input.State && Closed.Contains(order.State))
            return BadRequest("訂單狀態為『已取消』或『付款失敗』，不能再修改");
        order.State = input.State;
        order.Memo = input.Memo;
        db.SaveChanges();
        return Ok();
    }

    /// <summary>type: notice (the order notice) or shipping (the shipping notice).</summary>
    [HttpPost("/api/Order/SendMail/{id}")]
    public IActionResult SendMail(int id, string type)
    {
        var order = db.Orders.Include(o => o.Items).FirstOrDefault(o => o.Id == id);
        if (order == null) return NotFound();
        // Any other type, or none, gives the order notice.
        var shipping = type == "shipping";
        var body = $"{order.Orderer} 您好：\n\n" + (shipping ? $"您的訂單 {order.Id} 已出貨，運送方式：{order.Shipping}。\n" : $"感謝您的訂購，訂單 {order.Id} 內容如下：\n")
            + string.Concat(order.Items.Select(i => $"{i.Title}（{i.Spec}） x {i.Quantity}  ${i.Subtotal:N0}\n"))
            + $"運費 ${order.Freight:N0}，總金額 ${order.Total:N0}\n收件人：{order.Recipient}，{order.RecipientAddress}\n";
        var mail = config.GetSection("Mail");
        using var smtp = new SmtpClient();
        if (string.IsNullOrEmpty(mail["Host"]))
        {
            smtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
            // The folder is created if missing; an absolute PickupDirectory replaces the content
            // root in Path.Combine, which lets the tests write into a temp folder.
            smtp.PickupDirectoryLocation = Directory.CreateDirectory(Path.Combine(env.ContentRootPath, mail["PickupDirectory"])).FullName;
        }
        else
        {
            smtp.Host = mail["Host"];
            smtp.Port = mail.GetValue<int>("Port");
        }
        smtp.Send(new MailMessage(mail["From"], order.OrdererEmail, (shipping ? "出貨通知" : "訂單通知") + $" - 訂單編號 {order.Id}", body));
        return Ok();
    }
}

/// <summary>
/// Lists the paid orders with their items, by Id; the seed gives orders 2, 7 and 9.
/// </summary>
public class RemortController(CokerDbContext db) : Controller
{
    /// <summary>The picking list: the items of the orders awaiting shipment.</summary>
    public IActionResult R001() => View(db.Orders.Include(o => o.Items).Where(o => o.State == "已付款").OrderBy(o => o.Id).ToList());
}
