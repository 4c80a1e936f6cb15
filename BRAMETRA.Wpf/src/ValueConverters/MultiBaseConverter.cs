using System;
using System.Globalization;
using System.Windows.Data;

namespace BRAMETRA.Wpf.ValueConverters
{
    public abstract class MultiBaseConverter : IMultiValueConverter
    {
        public abstract object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);

        public abstract object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }
}
