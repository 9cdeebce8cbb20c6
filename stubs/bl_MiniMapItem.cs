// Stand-in for the minimap asset's item: the minimap is drawing, so only whether this object's icon
// is still on it, for the host to read.
public class bl_MiniMapItem : UnityEngine.MonoBehaviour
{
    public bool iconRemoved;

    public void DestroyItem(bool inmediate) => iconRemoved = true;
}
