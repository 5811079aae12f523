using BrightIdeasSoftware;
using RENMETIX.Milestone.ClientPlugin.ViewModel;
using ReactiveUI;
using Splat;
using System;

namespace RENMETIX.Milestone.ClientPlugin.ReactiveUI.Converters
{
    /// <summary>
    /// Converts between a list row and its server entry in both directions for ReactiveUI binding.
    /// </summary>
    public class OLVItemToServerConverter : IBindingTypeConverter, IEnableLogger
    {
        /// <summary>
        /// Remembers the last row converted to a server entry so the reverse conversion can hand
        /// the same row back.
        /// </summary>
        private OLVListItem mostRecent;

        public int GetAffinityForObjects(Type fromType, Type toType)
        {
            if (fromType == typeof(OLVListItem) && toType == typeof(C3ServerListEntry))
            {
                // A high affinity makes ReactiveUI pick this converter for these two type pairs,
                // while returning 0 declines every other pair.
                return 100;
            }
            else if (fromType == typeof(C3ServerListEntry) && toType == typeof(OLVListItem))
            {
                return 100;
            }
            return 0;
        }

        public bool TryConvert(object from, Type toType, object conversionHint, out object result)
        {
            if (from is OLVListItem item)
            {
                result = item.RowObject as C3ServerListEntry;
                mostRecent = item;
                // Fails when the row's object is not a C3ServerListEntry, so the binding does not
                // receive a null server.
                return result != null;
            }
            else if (from is C3ServerListEntry)
            {
                // Returns the last row seen whatever entry is passed in, so this is null if no
                // row has been converted yet.
                result = mostRecent;
                return true;
            }
            result = null;
            return false;
        }
    }
}
