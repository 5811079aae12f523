using System;
using ReactiveUI;

namespace RENMETIX.Milestone.Common.ReactiveUI.Converters
{
    /// <summary>
    /// Binding converter that maps a bool to its negation, e.g. "stream visible" to "panel
    /// collapsed".
    /// </summary>
    public class InverseBoolConverter : IBindingTypeConverter
    {
        public int GetAffinityForObjects(Type fromType, Type toType)
        {
            return fromType == typeof(bool) && toType == typeof(bool) ? 100 : 0;
        }

        public bool TryConvert(object from, Type toType, object conversionHint, out object result)
        {
            if (from is bool value)
            {
                result = !value;
                return true;
            }

            result = null;
            return false;
        }
    }
}
