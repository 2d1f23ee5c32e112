/*
 * Empty serializable abstract base type for the items FrameList stores.
 */
namespace DataFrames
{
    [System.Serializable]
    public abstract class Frame
    {
    }
}
