/*
 * Lists candidate entries, shows one entry with the partner organizations for its form, and
 * approves, rejects or deletes it; every action needs a signed-in user, an unknown id gives 404,
 * and each change redirects to the list.
 */
using LANRIVIO.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace LANRIVIO.Controllers;

[Authorize]
public class CandidatesController(LanrivioContext context) : Controller
{
    public IActionResult ViewCandidates() => View(context.CandidatesLogCalendars.ToList());

    public IActionResult ApproveCandidateCode(int id)
    {
        var entry = context.CandidatesLogCalendars.Find(id);
        if (entry == null) return NotFound();
        ViewBag.PartnerOrganizations = context.PartnerOrganizations.ToList();
        return View(entry);
    }

    /// <summary>
    /// Shares the GET action's URL, so the entry page posts back to itself; the POST verb selects
    /// this method.
    /// </summary>
    [HttpPost, ActionName("ApproveCandidateCode")]
    public Task<IActionResult> ApproveCandidateCodePost(int id) => Store(id, "Approved");

    [HttpPost]
    public Task<IActionResult> RejectCandidateCode(int id) => Store(id, "Rejected");

    [HttpPost]
    public async Task<IActionResult> DeleteCandidateCode(int id)
    {
        var entry = await context.CandidatesLogCalendars.FindAsync(id);
        if (entry == null) return NotFound();
        context.Remove(entry);
        await context.SaveChangesAsync();
        return RedirectToAction(nameof(ViewCandidates));
    }

    private async Task<IActionResult> Store(int id, string status)
    {
        var entry = await context.CandidatesLogCalendars.FindAsync(id);
        if (entry == null) return NotFound();
        // Binding copies posted form fields onto the loaded entry; Status is assigned afterwards,
        // so a posted Status never wins.
        await TryUpdateModelAsync(entry);
        entry.Status = status;
        await context.SaveChangesAsync();
        return RedirectToAction(nameof(ViewCandidates));
    }
}
