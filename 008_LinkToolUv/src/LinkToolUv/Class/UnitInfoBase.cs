/*
 * Gives derived view classes property storage in a dictionary keyed by the calling property's
 * name: getters call Get, setters call Set, and Set raises PropertyChanged only when the stored
 * value actually changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LinkToolUv
{
    /// <summary>
    /// 画面に結び付けるユニット情報（ボタン・サイクル図・集計）の基底クラスです。
    /// プロパティの値を名前で保持し、変わったときに通知します。
    /// </summary>
    public abstract class UnitInfoBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected T Get<T>([CallerMemberName] string propertyName = null)
        {
            object value;
            // A property never set returns default(T); the cast throws if a value stored under the
            // same name has another type.
            return values.TryGetValue(propertyName, out value) ? (T)value : default(T);
        }

        protected void Set<T>(T value, [CallerMemberName] string propertyName = null)
        {
            // Setting an unset property to default(T) counts as no change, so nothing is stored
            // and no event is raised.
            if (EqualityComparer<T>.Default.Equals(Get<T>(propertyName), value))
            {
                return;
            }
            values[propertyName] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
