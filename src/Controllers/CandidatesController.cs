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

    [HttpPost, ActionName("ApproveCandidateCode")]
    public Task<IActionResult> ApproveCandidateCodePost(int id) => Store(id, "Approved");

    private async Task<IActionResult> Store(int id, string status)
    {
        var entry = await context.CandidatesLogCalendars.FindAsync(id);
        if (entry == null) return NotFound();
        await TryUpdateModelAsync(entry);
        entry.Status = status;
        await context.SaveChangesAsync();
        return RedirectToAction(nameof(ViewCandidates));
    }
}
