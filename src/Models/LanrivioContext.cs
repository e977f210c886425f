/*
 * Entity Framework session over candidate entries and partner organizations; the host supplies its
 * options.
 */
using Microsoft.EntityFrameworkCore;

namespace LANRIVIO.Models;

public class LanrivioContext(DbContextOptions<LanrivioContext> options) : DbContext(options)
{
    public DbSet<CandidatesLogCalendar> CandidatesLogCalendars { get; set; }
    public DbSet<PartnerOrganization> PartnerOrganizations { get; set; }
}
