/*
 * Hosts the controllers. Area URLs such as /OrchardCore.DataLocalization default to Admin/Index,
 * area views are also looked up under /src/Views, and the web root and node_modules are served as
 * static files.
 */
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, WebRootPath = "src/wwwroot" });
builder.Services.AddControllersWithViews()
    .AddViewLocalization()
    .AddRazorOptions(options => options.AreaViewLocationFormats.Add("/src/Views/{1}/{0}.cshtml"));

var app = builder.Build();
app.UseStaticFiles("/OrchardCore.DataLocalization");
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/node_modules",
});
app.MapControllerRoute("area", "{area:exists}/{controller=Admin}/{action=Index}");
app.Run();
