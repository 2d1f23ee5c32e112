/*
 * Base for view models with change notification of its own. setModelChangedEventListener
 * subscribes to one model at a time and wraps the handler so it runs on the view's Dispatcher
 * thread. Dispose removes that subscription, and calling setModelChangedEventListener again
 * disposes the earlier one first.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace LinkToolUv.Common
{
    /// <summary>
    /// ビューモデルの基底クラスです。
    /// モデルの変更通知は、ビューのスレッド（Dispatcher）上でハンドラに渡します。
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        private readonly FrameworkElement view;
        private INotifyPropertyAndCollectionChanged model;
        private PropertyAndCollectionChangedEventHandler modelListener;

        protected ViewModelBase(FrameworkElement view)
        {
            this.view = view;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの変更を通知します。
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// モデルの変更通知を受け取るハンドラを登録します。
        /// </summary>
        protected void setModelChangedEventListener(INotifyPropertyAndCollectionChanged model, PropertyAndCollectionChangedEventHandler handler)
        {
            // Detaches the previous model first, so the view model never listens to two models.
            Dispose();
            this.model = model;
            this.modelListener = (sender, pe, ce) =>
            {
                var dispatcher = view?.Dispatcher;
                // With no view, or when already on the UI thread, the handler runs directly;
                // otherwise Invoke blocks the thread that raised the change until the handler has
                // finished.
                if (dispatcher == null || dispatcher.CheckAccess())
                {
                    handler(sender, pe, ce);
                }
                else
                {
                    dispatcher.Invoke(() => handler(sender, pe, ce));
                }
            };
            model.PropertyAndCollectionChanged += modelListener;
        }

        /// <summary>
        /// モデルの変更通知の受け取りを止めます。
        /// </summary>
        public void Dispose()
        {
            // Safe to call repeatedly: after the first call the model is null and nothing else is
            // removed.
            if (model != null)
            {
                model.PropertyAndCollectionChanged -= modelListener;
                model = null;
            }
        }
    }
}
