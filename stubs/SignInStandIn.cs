// Stand-in for the sign-in service of the larger program, whose user store is not part of this code:
// it signs in the user name and role typed on its form, with no password.
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;

public static class SignInStandIn
{
    public static void MapSignInStandIn(this WebApplication app)
    {
        app.MapGet("/Account/Login", () => Results.Content(
            "<form method='post'>User name <input name='name'> Role <input name='role'> <button>Sign in</button></form>",
            "text/html"));
        app.MapPost("/Account/Login", async (HttpContext http) =>
        {
            var form = await http.Request.ReadFormAsync();
            var identity = new ClaimsIdentity(
                [new Claim(ClaimTypes.Name, form["name"]), new Claim(ClaimTypes.Role, form["role"])],
                CookieAuthenticationDefaults.AuthenticationScheme);
            await http.SignInAsync(new ClaimsPrincipal(identity));
            return Results.LocalRedirect(http.Request.Query["ReturnUrl"].FirstOrDefault() ?? "/");
        });
    }
}
