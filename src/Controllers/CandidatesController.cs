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
}
