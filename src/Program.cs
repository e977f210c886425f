/*
 * Registers MVC, a SQLite context and cookie sign-in, prepares the database, then serves
 * node_modules under /lib and routes to controllers, defaulting to the candidate list.
 */
using LANRIVIO.Models;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddDbContext<LanrivioContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("Lanrivio") ?? "Data Source=lanrivio.db"));
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    var db = scope.ServiceProvider.GetRequiredService<LanrivioContext>();
    // EnsureCreated returns true only when it has just built the database, so the configured seed
    // SQL runs once, on a fresh file.
    if (db.Database.EnsureCreated() && app.Configuration["Seed"] is string seed)
        db.Database.ExecuteSqlRaw(File.ReadAllText(seed));
}

app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
// Must come before authorization so that [Authorize] sees the user from the cookie.
app.UseAuthentication();
app.UseAuthorization();
app.MapSignInStandIn();
app.MapControllerRoute("default", "{controller=Candidates}/{action=ViewCandidates}/{id?}");
app.Run();
