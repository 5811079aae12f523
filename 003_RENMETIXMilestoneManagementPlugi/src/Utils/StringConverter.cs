using RENMETIX.Milestone.ManagementPlugin.Properties;
using System;

namespace RENMETIX.Milestone.ManagementPlugin.Utils
{
	public class StringConverter
	{
		/// <summary>
		/// These converters accept a boxed value. Null gives an empty string, and any other type
		/// throws, with no attempt to convert it.
		/// </summary>
		public static string BoolToOnlineStatus(object obj)
		{
			if (obj == null)
			{
				return "";
			}
			bool boolValue;
			if (obj is bool)
			{
				boolValue = (bool)obj;
			}
			else
			{
				throw new ArgumentException("Only type bool is allowed");
			}

			return (boolValue) ? Strings.LabelOnline : Strings.LabelOffline;
		}

		public static string BoolToYesNo(object obj)
		{
			if (obj == null)
			{
				return "";
			}
			bool boolValue;
			if (obj is bool)
			{
				boolValue = (bool)obj;
			}
			else
			{
				throw new ArgumentException("Only type bool is allowed");
			}

			// False gives an empty string, not a "no" label, so only true values show any text.
			return (boolValue) ? Strings.LabelYes : "";
		}

		public static string DecimalToPercentage(object obj)
		{
			if (obj == null)
			{
				return "";
			}
			decimal decimalValue;
			if (obj is decimal)
			{
				decimalValue = (decimal)obj;
			}
			else
			{
				throw new ArgumentException("Only type decimal is allowed");
			}

			// 12.5m becomes "12.50%". The value is shown as it is, without multiplying by 100.
			return $"{decimalValue.ToString("0.00")}%";
		}

		public static string TimeStampToTimeLabel(object obj)
		{
			if (obj == null)
			{
				return "";
			}
			long intValue;
			if (obj is long)
			{
				intValue = (long)obj;
			}
			else
			{
				throw new ArgumentException("Only type long is allowed");
			}

			// The value is in seconds. The format shows hours of the day only. 90,000 s is 1 day
			// 1 hour and shows as "01:00:00", because whole days are dropped.
			return TimeSpan.FromSeconds(intValue).ToString("hh\\:mm\\:ss");
		}
	}
}
