/*
 * Holds one shared PropertyChangedEventArgs per property name, so that change notifications can
 * pass a ready-made object instead of building a new one on every raise. Warning 1591, which
 * reports public members that lack XML comments, is turned off for the whole file.
 */
#pragma warning disable 1591

using System.ComponentModel;

/// <summary>
/// Each field is static readonly and is created once, when the class is first initialized.
/// PropertyChangedEventArgs exposes PropertyName only through a getter, so one instance can go to
/// every handler without changing.
/// </summary>
internal static class PropertyChangedArgsCache
{
    /// <summary>
    /// The string must match the property's name exactly, including case, because binding code
    /// compares it with the member name. For example, "HasError" is what matches a property called
    /// HasError.
    /// </summary>
    internal static readonly PropertyChangedEventArgs AlarmImage = new PropertyChangedEventArgs("AlarmImage");
    internal static readonly PropertyChangedEventArgs AlarmQueue = new PropertyChangedEventArgs("AlarmQueue");
    internal static readonly PropertyChangedEventArgs ErrorMessage = new PropertyChangedEventArgs("ErrorMessage");
    internal static readonly PropertyChangedEventArgs HasError = new PropertyChangedEventArgs("HasError");
    internal static readonly PropertyChangedEventArgs HasNewAlarm = new PropertyChangedEventArgs("HasNewAlarm");
    internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
    internal static readonly PropertyChangedEventArgs IsFacevis = new PropertyChangedEventArgs("IsFacevis");
    internal static readonly PropertyChangedEventArgs KnownFace = new PropertyChangedEventArgs("KnownFace");
    internal static readonly PropertyChangedEventArgs NewAlarmCount = new PropertyChangedEventArgs("NewAlarmCount");
    internal static readonly PropertyChangedEventArgs NextAlarmCommand = new PropertyChangedEventArgs("NextAlarmCommand");
    internal static readonly PropertyChangedEventArgs NextEnabled = new PropertyChangedEventArgs("NextEnabled");
    internal static readonly PropertyChangedEventArgs PersonName = new PropertyChangedEventArgs("PersonName");
    internal static readonly PropertyChangedEventArgs PlaybackController = new PropertyChangedEventArgs("PlaybackController");
    internal static readonly PropertyChangedEventArgs PrevAlarmCommand = new PropertyChangedEventArgs("PrevAlarmCommand");
    internal static readonly PropertyChangedEventArgs PrevEnabled = new PropertyChangedEventArgs("PrevEnabled");
    internal static readonly PropertyChangedEventArgs RelatedCameras = new PropertyChangedEventArgs("RelatedCameras");
    internal static readonly PropertyChangedEventArgs SelectedAlarm = new PropertyChangedEventArgs("SelectedAlarm");
    internal static readonly PropertyChangedEventArgs SourceCamera = new PropertyChangedEventArgs("SourceCamera");
    internal static readonly PropertyChangedEventArgs SourceChannel = new PropertyChangedEventArgs("SourceChannel");
    internal static readonly PropertyChangedEventArgs Timestamp = new PropertyChangedEventArgs("Timestamp");
    internal static readonly PropertyChangedEventArgs Title = new PropertyChangedEventArgs("Title");
    internal static readonly PropertyChangedEventArgs TriggeringRule = new PropertyChangedEventArgs("TriggeringRule");
}

/// <summary>
/// Holds only two string constants and has no instance members.
/// </summary>
internal class ProcessedByFody
{
    /// <summary>
    /// Const values are copied into every place that reads them, so changing one here only affects
    /// code that is rebuilt.
    /// </summary>
    internal const string FodyVersion = "4.0.2.0";
    internal const string PropertyChanged = "2.6.0.0";
}
