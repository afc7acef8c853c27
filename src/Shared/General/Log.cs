/*
 * One entry of a collection run's log.
 */
namespace Obsalin.Src.Shared.General
{
    public class Log
    {
    }
}
