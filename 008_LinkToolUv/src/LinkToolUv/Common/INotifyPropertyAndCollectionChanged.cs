/*
 * Lets one event carry a property change and a collection change together.
 */
namespace LinkToolUv.Common
{
    public interface INotifyPropertyAndCollectionChanged
    {
        event PropertyAndCollectionChangedEventHandler PropertyAndCollectionChanged;
    }
}
