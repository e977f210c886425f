/*
 * Runs the whole app in memory against its own temporary SQLite file, signs in with a chosen role,
 * and checks the list, the entry page, the 404s, approval, rejection and deletion through HTTP,
 * reading stored rows back through a fresh context. xUnit builds a new class instance per test, so
 * each test gets its own factory and an empty database.
 */
using System.Net;
using LANRIVIO.Models;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

public class CandidatesTests
{
    /// <summary>
    /// The connection string override points the app at a new random file name, so tests never
    /// share rows.
    /// </summary>
    readonly WebApplicationFactory<Program> factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b =>
        b.UseSetting("ConnectionStrings:Lanrivio", $"Data Source={Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")}"));
    static readonly DateTime From = new(2026, 12, 1, 9, 0, 0), To = new(2026, 12, 1, 11, 0, 0);

    /// <summary>
    /// The client keeps the returned cookie, so its later requests run signed in with the given
    /// role.
    /// </summary>
    async Task<HttpClient> SignIn(string role)
    {
        var client = factory.CreateClient();
        await client.PostAsync("/Account/Login", Form("name", "ann", "role", role));
        return client;
    }

    /// <summary>
    /// A new scope gives a fresh context, so values come from the database, not a tracked entity;
    /// the result is null once the row is deleted.
    /// </summary>
    CandidatesLogCalendar Stored(int id)
    {
        using var scope = factory.Services.CreateScope();
        return scope.ServiceProvider.GetRequiredService<LanrivioContext>().CandidatesLogCalendars.Find(id);
    }

    /// <summary>
    /// Takes alternating names and values; Form() with no arguments posts an empty body.
    /// </summary>
    static FormUrlEncodedContent Form(params string[] pairs) =>
        new(pairs.Chunk(2).Select(p => KeyValuePair.Create(p[0], p[1])));

    /// <summary>
    /// Each call also adds one partner organization; in a fresh database the first one gets key 1,
    /// the IdSupervisor that the approval test posts.
    /// </summary>
    int AddEntry(string what)
    {
        using var scope = factory.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<LanrivioContext>();
        var entry = new CandidatesLogCalendar { CflogD = what, CflogFrom = From, Cflogto = To, Status = "Pending" };
        db.Add(entry);
        db.Add(new PartnerOrganization { Supervisor = "Dana Whitfield" });
        db.SaveChanges();
        return entry.CflogId;
    }

    [Fact]
    public async Task SignedOutGoesToSignIn()
    {
        // Redirects are not followed, so the cookie handler's challenge, which points at its
        // default login path, stays visible.
        var response = await factory.CreateClient(new() { AllowAutoRedirect = false }).GetAsync("/");
        Assert.Equal("/Account/Login", response.Headers.Location?.AbsolutePath);
    }

    [Fact]
    public async Task ListLinksEachEntry()
    {
        var id = AddEntry("Interpreting session");
        var page = await (await SignIn("Management")).GetStringAsync("/");
        Assert.Contains($"<a href=\"/Candidates/ApproveCandidateCode/{id}\">Interpreting session</a>", page);
    }

    [Fact]
    public async Task EntryPageShowsButtonsOnlyToManagement()
    {
        var id = AddEntry("Interpreting session");
        var page = await (await SignIn("Management")).GetStringAsync($"/Candidates/ApproveCandidateCode/{id}");
        Assert.Contains("Interpreting session", page);
        // Both sides format the times with the same current culture, so the page must render them
        // the same way.
        Assert.Contains($"{From} => {To}", page);
        Assert.Contains("Dana Whitfield</option>", page);
        Assert.Contains(">Approve</button>", page);
        Assert.Contains(">Reject</button>", page);
        Assert.Contains(">Delete</button>", page);

        // A second client signed in with another role still sees the entry but no action buttons.
        page = await (await SignIn("Candidates")).GetStringAsync($"/Candidates/ApproveCandidateCode/{id}");
        Assert.Contains("Interpreting session", page);
        Assert.DoesNotContain(">Approve</button>", page);
        Assert.DoesNotContain(">Reject</button>", page);
        Assert.DoesNotContain(">Delete</button>", page);
    }

    [Fact]
    public async Task UnknownEntryIsNotFound()
    {
        var client = await SignIn("Management");
        // Id 99 never exists in the fresh database.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/Candidates/ApproveCandidateCode/99")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.PostAsync("/Candidates/ApproveCandidateCode/99", Form())).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.PostAsync("/Candidates/DeleteCandidateCode/99", Form())).StatusCode);
    }

    [Fact]
    public async Task ApproveStoresThePageFields()
    {
        var id = AddEntry("Interpreting session");
        // FromDate binds to midnight of that day and ToTime to ten thirty; Status is not posted
        // but is still set by the controller.
        var response = await (await SignIn("Management")).PostAsync($"/Candidates/ApproveCandidateCode/{id}", Form(
            "Code", "SPA", "Language", "English > Spanish", "SourceOfPayment", "Invoice", "FromDate", "2026-12-01",
            "ToTime", "10:30", "IdSupervisor", "1", "Supervisor", "Dana Whitfield"));
        Assert.Contains("<td>Approved</td>", await response.Content.ReadAsStringAsync());
        var entry = Stored(id);
        Assert.Equal(("SPA", "English > Spanish", "Invoice"), (entry.Code, entry.Language, entry.SourceOfPayment));
        Assert.Equal((new DateTime(2026, 12, 1), new TimeSpan(10, 30, 0)), (entry.FromDate, entry.ToTime));
        Assert.Equal((1, "Dana Whitfield", "Approved"), (entry.IdSupervisor, entry.Supervisor, entry.Status));
    }

    [Fact]
    public async Task RejectStoresTheComments()
    {
        var id = AddEntry("Interpreting session");
        var response = await (await SignIn("Management")).PostAsync($"/Candidates/RejectCandidateCode/{id}", Form("RejectComments", "Hours do not match"));
        Assert.Contains("<td>Rejected</td>", await response.Content.ReadAsStringAsync());
        Assert.Equal(("Hours do not match", "Rejected"), (Stored(id).RejectComments, Stored(id).Status));
    }

    [Fact]
    public async Task DeleteRemovesTheEntry()
    {
        var id = AddEntry("Interpreting session");
        var response = await (await SignIn("Management")).PostAsync($"/Candidates/DeleteCandidateCode/{id}", Form());
        // The followed redirect lands on the list, which must no longer mention the entry.
        Assert.DoesNotContain("Interpreting session", await response.Content.ReadAsStringAsync());
        Assert.Null(Stored(id));
    }
}
