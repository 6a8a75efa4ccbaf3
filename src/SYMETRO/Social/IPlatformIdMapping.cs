/*
 * Declares one method that turns a given id string into another.
 */
namespace SYMETRO.Social
{
    public interface IPlatformIdMapping
    {
        string MapId(string id);
    }
}
