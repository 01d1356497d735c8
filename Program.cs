/*
 * Hosts both sites in one MVC app with a single SQLite CokerDbContext from the Default connection
 * string. The added view locations let views be found in both source trees, with {1} the
 * controller and {0} the view name. A database that EnsureCreated has just made is seeded; an
 * existing one is left as is.
 */
using IxdaBex.Coker.Core;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews().AddRazorOptions(o =>
{
    o.ViewLocationFormats.Add("/001_AspNetCoreGeneratedDocument/src/Coker.Web.MVC/Views/{1}/{0}.cshtml");
    o.ViewLocationFormats.Add("/002_LinCms40/src/Views/{1}/{0}.cshtml");
    o.ViewLocationFormats.Add("/002_LinCms40/src/Views/Shared/{0}.cshtml");
    o.ViewLocationFormats.Add("/002_LinCms40/src/LinCms.4.0/LinCms.Web.Applet/Modules/Cms/{1}/Views/{0}.cshtml");
});
builder.Services.AddDbContext<CokerDbContext>(o => o.UseSqlite(builder.Configuration.GetConnectionString("Default")));

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    var db = scope.ServiceProvider.GetRequiredService<CokerDbContext>();
    if (db.Database.EnsureCreated()) Seed.Fill(db);
}
app.UseStaticFiles();
app.MapDefaultControllerRoute();
app.Run();

public partial class Program;
