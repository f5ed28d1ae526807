/*
 * Limits a bound list to at most the number of items given as the binding parameter. A list with
 * that many items or fewer is returned unchanged, while a longer one is copied into a new list of
 * its first maxCount items. A value that is not an IList, or a missing or non-integer parameter,
 * gives null.
 */
using System;
using Xamarin.Forms;
using System.Globalization;
using System.Collections;

namespace PostOp.Core.Converters
{
    public class SubListConverter:IValueConverter
    {
        public SubListConverter()
        {
        }

        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            var orignalDataList = value as IList;

            int maxCount;

            if (orignalDataList != null && parameter != null && int.TryParse (parameter.ToString (), out maxCount)) {
                if (orignalDataList.Count > maxCount) {
                    var subLisyGenericType = typeof(System.Collections.Generic.List<>);
                    // The element type comes from the value's first generic type argument, so a
                    // longer List<string> becomes a new List<string>.
                    var subListType = subLisyGenericType.MakeGenericType (new Type[]{ value.GetType ().GenericTypeArguments [0] });
                    IList subList = (IList)Activator.CreateInstance (subListType);

                    // With maxCount 3 and five items, only items 0 to 2 are copied.
                    for (int i = 0; i < maxCount; i++) {
                        subList.Add (orignalDataList [i]);
                    }
                    return subList;
                }

                return orignalDataList;
            }

            return null;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException ();
        }

        #endregion
    }
}
