/*
 * Maps one candidate calendar entry to a table row: a description and time range, a status, and
 * the fields the approval form fills in, from code, language, payment and sponsorship to partner
 * organization, supervisor and reject comments.
 */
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
    public string Code { get; set; }
    public string Language { get; set; }
    public string SourceOfPayment { get; set; }
    public string SourceOfPaymentInvoiceNumber { get; set; }
    public string Sponsored { get; set; }
    public string SponsoredCode { get; set; }
    public string SponsoredAmount { get; set; }
    public string SourceOfSponsorship { get; set; }
    public string PartnerOrganization { get; set; }
    public string PartnerOrganizationEmail1 { get; set; }
    public string PartnerOrganizationEmail2 { get; set; }
    public DateTime? FromDate { get; set; }
    public TimeSpan? ToTime { get; set; }
    /// <summary>
    /// Holds a partner organization's key as a plain value, with no navigation to that table.
    /// </summary>
    public int? IdSupervisor { get; set; }
    public string Supervisor { get; set; }
    public string RejectComments { get; set; }
}
