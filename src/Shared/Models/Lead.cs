/*
 * One lead that a collection run found.
 */
namespace Obsalin.Src.Shared.Models
{
    public class Lead
    {
    }
}
