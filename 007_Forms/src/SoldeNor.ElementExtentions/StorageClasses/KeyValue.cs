/*
 * An empty class: it has no members and holds no data.
 */
namespace SoldeNor.ElementExtentions.StorageClasses
{
    public class KeyValue
    {
    }
}
