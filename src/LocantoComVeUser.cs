/*
 * Models the site's user reply, whose payload sits under data.
 */
namespace Obsalin
{
    public class LocantoComVeUser
    {
        public LocantoComVeUserData data { get; set; }
    }
}
