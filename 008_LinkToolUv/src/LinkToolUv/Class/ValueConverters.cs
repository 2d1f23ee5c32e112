/*
 * Supplies three WPF binding converters: two turn a file name into a pack URI under a fixed
 * resource folder, and one maps a bool to Visibility and back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LinkToolUv
{
    /// <summary>
    /// 冷凍サイクル図の画像ファイル名を画像の Uri にします（resource/RefrigerationCycle）。
    /// </summary>
    [ValueConversion(typeof(string), typeof(Uri))]
    public class SycleImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string) ? null : new Uri("pack://application:,,,/resource/RefrigerationCycle/" + value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// アイコンのファイル名を画像の Uri にします（resource/InUnitIcon）。
    /// </summary>
    [ValueConversion(typeof(string), typeof(Uri))]
    public class IconUriConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Same rule as the cycle-image converter, only under the resource/InUnitIcon folder.
            return string.IsNullOrEmpty(value as string) ? null : new Uri("pack://application:,,,/resource/InUnitIcon/" + value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// true を表示、false を非表示（Collapsed）にします。
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true shows the element; false, null or any other type collapses it, so
            // it takes no layout space.
            return (value is bool visible && visible) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden and Collapsed both convert back to false.
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }
}
