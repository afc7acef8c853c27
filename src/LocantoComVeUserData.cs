/*
 * The payload of the site's user reply.
 */
namespace Obsalin
{
    public class LocantoComVeUserData
    {
    }
}
