/*
 * Formats boxed values into display strings. Each method returns an empty string for null and
 * throws ArgumentException when the boxed type is not exactly the one it handles, so an int passed
 * to DecimalToPercentage fails.
 */
using RENMETIX.Milestone.ManagementPlugin.Properties;
using System;

namespace RENMETIX.Milestone.ManagementPlugin.Utils
{
	public class StringConverter
	{
		public static string BoolToOnlineStatus(object value)
		{
			if (value == null)
			{
				return "";
			}
			bool boolValue;
			if (value is bool)
			{
				boolValue = (bool)value;
			}
			else
			{
				throw new ArgumentException("Only type bool is allowed");
			}

			return (boolValue) ? Strings.LabelOnline : Strings.LabelOffline;
		}

		public static string BoolToYesNo(object value)
		{
			if (value == null)
			{
				return "";
			}
			bool boolValue;
			if (value is bool)
			{
				boolValue = (bool)value;
			}
			else
			{
				throw new ArgumentException("Only type bool is allowed");
			}

			// False maps to an empty string, not to a "no" label.
			return (boolValue) ? Strings.LabelYes : "";
		}

		public static string DecimalToPercentage(object value)
		{
			if (value == null)
			{
				return "";
			}
			decimal decimalValue;
			if (value is decimal)
			{
				decimalValue = (decimal)value;
			}
			else
			{
				throw new ArgumentException("Only type decimal is allowed");
			}

			// The value is taken as already a percentage, not a fraction: 12.3456m gives "12.35%"
			// and 0.5m gives "0.50%". The decimal separator follows the current culture.
			return $"{decimalValue.ToString("0.00")}%";
		}

		public static string TimeStampToTimeLabel(object value)
		{
			if (value == null)
			{
				return "";
			}
			long seconds;
			if (value is long)
			{
				seconds = (long)value;
			}
			else
			{
				throw new ArgumentException("Only type long is allowed");
			}

			// The value is in seconds. The format shows hours of the day only. 90,000 s is 1 day
			// 1 hour and shows as "01:00:00", because whole days are dropped.
			return TimeSpan.FromSeconds(seconds).ToString("hh\\:mm\\:ss");
		}
	}
}
