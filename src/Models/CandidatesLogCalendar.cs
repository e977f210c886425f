using System.ComponentModel.DataAnnotations;

namespace LANRIVIO.Models;

public class CandidatesLogCalendar
{
    [Key]
    public int CflogId { get; set; }
    public string CflogD { get; set; }
    public DateTime CflogFrom { get; set; }
    public DateTime Cflogto { get; set; }
    public string Status { get; set; }
}
