/*
 * A supervisor choice for the entry page, keyed by IdSupervisor.
 */
using System.ComponentModel.DataAnnotations;

namespace LANRIVIO.Models;

public class PartnerOrganization
{
    [Key]
    public int IdSupervisor { get; set; }
    public string Supervisor { get; set; }
}
