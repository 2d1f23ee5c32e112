/*
 * Event handler type that receives property-change and collection-change arguments in one call.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace LinkToolUv.Common
{
    public delegate void PropertyAndCollectionChangedEventHandler(object sender, PropertyChangedEventArgs pe, NotifyCollectionChangedEventArgs ce);
}
