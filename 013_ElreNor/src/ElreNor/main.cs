/*
 * Two interfaces read and write values by integer item id, and one of them adds access by an
 * index.
 */
namespace ElreNor {
public interface IIndexedKeyValueDispatch : IKeyValueDispatch
{
    object GetItemValueByIndex(int ItemId, int Index);
    void SetItemValueByIndex(int ItemId, int Index, object Value);
}
}
namespace ElreNor {
public interface IKeyValueDispatch
{
    /// <summary>
    /// The returned id is the one passed to the value methods.
    /// </summary>
    int GetItemId(string Name);
    object GetItemValue(int ItemId);
    void SetItemValue(int ItemId, object Value);
}
}
