/*
 * Lets ReactiveUI bindings convert between an ObjectListView row (OLVListItem) and the
 * ChannelListEntry it displays, remembering the last row converted so the reverse direction can
 * return it.
 */
using BrightIdeasSoftware;
using RENMETIX.Milestone.ManagementPlugin.Models;
using ReactiveUI;
using Splat;
using System;
using System.Linq;

namespace RENMETIX.Milestone.ManagementPlugin.ReactiveUI.Converters
{
    public class OLVItemToChannelConverter : IBindingTypeConverter, IEnableLogger
    {
        /// <summary>
        /// Set by each row-to-channel conversion; the channel-to-row direction returns this value.
        /// </summary>
        private OLVListItem mostRecent;

        /// <summary>
        /// Scores 100 for the two supported type pairs and 0 for any other pair, which tells
        /// ReactiveUI this converter cannot handle them.
        /// </summary>
        public int GetAffinityForObjects(Type fromType, Type toType)
        {
            if(fromType == typeof(OLVListItem) && toType == typeof(ChannelListEntry))
            {
                return 100;
            }
            else if (fromType == typeof(ChannelListEntry) && toType == typeof(OLVListItem))
            {
                return 100;
            }
            return 0;
        }

        public bool TryConvert(object from, Type toType, object conversionHint, out object result)
        {
            if (from is OLVListItem item)
            {
                // A row whose RowObject is not a ChannelListEntry yields null and reports failure,
                // but is still remembered.
                result = item.RowObject as ChannelListEntry;
                mostRecent = item;
                return result != null;
            }
            else if (from is ChannelListEntry channel)
            {
                // The channel passed in is not inspected; whatever row was stored last is
                // returned.
                result = mostRecent;
                return true;
            }
            result = null;
            return false;
        }
    }
}
