/*
 * One target that a collection run visits.
 */
namespace Obsalin.Src.Shared.Models
{
    public class LeadTarget
    {
    }
}
