/*
 * Backs an alarm view item that shows face-recognition alarms one at a time, with their cameras, a
 * short playback clip and the matched person's name and images. The constructor loads up to 100
 * filtered alarms, oldest first, and starts a thread that appends alarms taken from AlarmQueue and
 * counts them as new. Next and Prev move alarmIndex through that list and call
 * ChangeDisplayedAlarm. That method fills the bound properties, has the view free and set up
 * cameras, plays from five seconds before the alarm and fetches the name and images through
 * c3Proxy in the background. The view reads everything through PropertyChanged, and CameraInfo
 * wraps one camera's FQID the same way.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using RENMETIX.Milestone.Client.AlarmView.SettingsPanel;
using RENMETIX.Milestone.Client.AlarmView.WPF;
using RENMETIX.Milestone.DynamicAlarmViewPlugin;
using RENMETIX.RestAPI;
using RENMETIX.RestAPI.Errors;
using VideoOS.Platform.Proxy.Alarm;
using VideoOS.Platform.Proxy.AlarmClient;
using VideoOS.Platform.Client;
using VideoOS.Platform;
using VideoOS.Platform.Messaging;

namespace RENMETIX.Milestone.Client.AlarmView.AlarmViewItem
{
    /// <summary>
    /// Dispose cancels the arrival thread; until then that thread stays blocked in Take whenever
    /// the queue is empty.
    /// </summary>
    public class AlarmViewItemManager : ViewItemManager, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Obtained in the constructor for the configured server and used only there, to page
        /// through and load the initial alarms.
        /// </summary>
        private IAlarmClient alarmClient;
        private AlarmFilter alarmFilter;
        private EventFilter eventFilter;
        /// <summary>
        /// Stays null when no C3 server is configured; HasError then stops ChangeDisplayedAlarm
        /// before any lookup could use it.
        /// </summary>
        private C3Proxy c3Proxy;
        private C3SettingsPanelPlugin settings;
        /// <summary>
        /// Cancels the HandleNewAlarm thread; Dispose cancels and then disposes it.
        /// </summary>
        private readonly CancellationTokenSource cancelTokenSrc;
        private DateTime SelectedTimestamp = new DateTime();
        private AlarmViewItem view;
        private bool isDisposed;
        /// <summary>
        /// Ordered oldest to newest: the startup page is reversed into this order and
        /// HandleNewAlarm appends later arrivals to the end.
        /// </summary>
        private List<VideoOS.Platform.Data.Alarm> alarms = new List<VideoOS.Platform.Data.Alarm>();
        /// <summary>
        /// Position of the shown alarm in alarms; it is -1 when the list was empty at startup, so
        /// the first Next lands on index 0.
        /// </summary>
        private int alarmIndex = 0;
        private Task stopTask;
        /// <summary>
        /// Replaced on each alarm switch; Next and Prev cancel the current one so that the previous
        /// alarm's delayed PlayStop is not sent during the next alarm's playback.
        /// </summary>
        private CancellationTokenSource stopTaskCancelSrc;
        /// <summary>
        /// Event types that get the face lookup; any other type makes IsFacevis false.
        /// </summary>
        private readonly string[] facevisMessages = new[] { "FACE_RECOGNIZED", "FACE_TEST" };
        /// <summary>
        /// True while ChangeDisplayedAlarm is switching alarms; the can-execute checks read it.
        /// </summary>
        private bool Loading = false;
        /// <summary>
        /// Consumed by HandleNewAlarm's Take, which blocks until an item is added or the token is
        /// cancelled.
        /// </summary>
        private BlockingCollection<AlarmEvent> _alarmQueue;

        public BlockingCollection<AlarmEvent> AlarmQueue
        {
            get => _alarmQueue;
            private set
            {
                // Every setter in this class compares first, so PropertyChanged fires only when
                // the value actually changes.
                if (Equals(_alarmQueue, value)) return;
                _alarmQueue = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(AlarmQueue)));
            }
        }

        /// <summary>
        /// Starts true and is recomputed from the event type for each alarm that is shown.
        /// </summary>
        private bool _isFacevis = true;

        public bool IsFacevis
        {
            get => _isFacevis;
            set
            {
                if (_isFacevis == value) return;
                _isFacevis = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IsFacevis)));
            }
        }

        private bool _hasNewAlarm;

        public bool HasNewAlarm
        {
            get => _hasNewAlarm;
            set
            {
                if (_hasNewAlarm == value) return;
                _hasNewAlarm = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(HasNewAlarm)));
            }
        }

        private VideoOS.Platform.Data.Alarm _selectedAlarm;

        public VideoOS.Platform.Data.Alarm SelectedAlarm
        {
            get => _selectedAlarm;
            set
            {
                // Background lookups compare this property with the alarm they were started for
                // before writing the name or images.
                if (Equals(_selectedAlarm, value)) return;
                _selectedAlarm = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SelectedAlarm)));
            }
        }

        private bool _nextEnabled;

        public bool NextEnabled
        {
            get => _nextEnabled;
            set
            {
                if (_nextEnabled == value) return;
                _nextEnabled = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NextEnabled)));
            }
        }

        private bool _prevEnabled;

        public bool PrevEnabled
        {
            get => _prevEnabled;
            set
            {
                if (_prevEnabled == value) return;
                _prevEnabled = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PrevEnabled)));
            }
        }

        private PlaybackController _playbackController;

        public PlaybackController PlaybackController
        {
            get => _playbackController;
            set
            {
                if (Equals(_playbackController, value)) return;
                _playbackController = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PlaybackController)));
            }
        }

        private bool NotSwitched = true;


        #region Camera Data
        private CameraInfo _sourceCamera;

        public CameraInfo SourceCamera
        {
            get => _sourceCamera;
            set
            {
                if (Equals(_sourceCamera, value)) return;
                _sourceCamera = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SourceCamera)));
            }
        }

        private ObservableCollection<CameraInfo> _relatedCameras;

        public ObservableCollection<CameraInfo> RelatedCameras
        {
            get => _relatedCameras;
            set
            {
                if (Equals(_relatedCameras, value)) return;
                _relatedCameras = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RelatedCameras)));
            }
        }
        #endregion

        #region Alarm Data
        private string _title;

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Title)));
            }
        }

        private DateTime _timestamp;

        public DateTime Timestamp
        {
            get => _timestamp;
            set
            {
                if (DateTime.Equals(_timestamp, value)) return;
                _timestamp = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Timestamp)));
            }
        }

        private string _sourceChannel;

        public string SourceChannel
        {
            get => _sourceChannel;
            set
            {
                if (string.Equals(_sourceChannel, value, StringComparison.Ordinal)) return;
                _sourceChannel = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SourceChannel)));
            }
        }

        private string _triggeringRule;

        public string TriggeringRule
        {
            get => _triggeringRule;
            set
            {
                if (string.Equals(_triggeringRule, value, StringComparison.Ordinal)) return;
                _triggeringRule = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(TriggeringRule)));
            }
        }

        private BitmapImage _alarmImage;

        public BitmapImage AlarmImage
        {
            get => _alarmImage;
            set
            {
                if (Equals(_alarmImage, value)) return;
                _alarmImage = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(AlarmImage)));
            }
        }

        private string _personName;

        public string PersonName
        {
            get => _personName;
            set
            {
                if (string.Equals(_personName, value, StringComparison.Ordinal)) return;
                _personName = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PersonName)));
            }
        }

        private BitmapImage _knownFace;

        public BitmapImage KnownFace
        {
            get => _knownFace;
            set
            {
                if (Equals(_knownFace, value)) return;
                _knownFace = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(KnownFace)));
            }
        }
        #endregion
        
        private string _errorMessage;

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return;
                _errorMessage = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ErrorMessage)));
            }
        }

        private bool _hasError;

        public bool HasError
        {
            get => _hasError;
            set
            {
                if (_hasError == value) return;
                _hasError = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(HasError)));
            }
        }

        /// <summary>
        /// Incremented for each alarm taken from the queue and decremented when Next first reaches
        /// an alarm still marked unseen.
        /// </summary>
        private int _newAlarmCount;

        public int NewAlarmCount
        {
            get => _newAlarmCount;
            set
            {
                if (_newAlarmCount == value) return;
                _newAlarmCount = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NewAlarmCount)));
            }
        }

        private DelegateCommand _prevAlarmCommand;

        public DelegateCommand PrevAlarmCommand
        {
            get => _prevAlarmCommand;
            private set
            {
                if (Equals(_prevAlarmCommand, value)) return;
                _prevAlarmCommand = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PrevAlarmCommand)));
            }
        }

        private DelegateCommand _nextAlarmCommand;

        public DelegateCommand NextAlarmCommand
        {
            get => _nextAlarmCommand;
            private set
            {
                if (Equals(_nextAlarmCommand, value)) return;
                _nextAlarmCommand = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NextAlarmCommand)));
            }
        }

        /// <summary>
        /// Order matters here: the filter must be configured before GetAlarmLines uses it, and
        /// alarms and alarmIndex must be set before the arrival thread starts appending.
        /// </summary>
        public AlarmViewItemManager()
            : base("SuspectViewItemManager")
        {
            AlarmClientManager alarmClientManager = new AlarmClientManager();
            alarmFilter = new AlarmFilter();
            eventFilter = new EventFilter();
            RelatedCameras = new ObservableCollection<CameraInfo>();
            
            AlarmQueue = new BlockingCollection<AlarmEvent>(new ConcurrentQueue<AlarmEvent>());
            cancelTokenSrc = new CancellationTokenSource();
            stopTaskCancelSrc = new CancellationTokenSource();
            alarms = new List<VideoOS.Platform.Data.Alarm>();
            PrevAlarmCommand = new DelegateCommand(PrevAlarm);
            NextAlarmCommand = new DelegateCommand(NextAlarm);
            
            InitC3Connection();
            alarmClient = alarmClientManager.GetAlarmClient(Configuration.Instance.ServerFQID.ServerId);
            ConfigureAlarmFilter();
            // Each manager generates its own playback controller, and the Play and PlayStop
            // messages later are addressed to its FQID.
            var controllerFQID = ClientControl.Instance.GeneratePlaybackController();
            PlaybackController = ClientControl.Instance.GetPlaybackController(controllerFQID);
            // Requests the first 100 lines, which the descending timestamp order makes the newest
            // 100. It reverses them to oldest first and fetches each full alarm with one Get call
            // per line. Example: with 250 matching alarms, the 100 newest are loaded and the
            // newest one sits at index 99.
            alarmClient.GetAlarmLines(0, 100, alarmFilter).Reverse().ToList().ForEach((alarmLine =>
            {
                var alarm = alarmClient.Get(alarmLine.Id);
                alarms.Add(alarm);
            }));
            // Starts on the newest alarm; when none was loaded the value is -1.
            alarmIndex = alarms.Count - 1;
        
            // A dedicated thread is used because Take blocks while the queue is empty; it runs
            // until cancelTokenSrc is cancelled.
            new Thread(() =>
            {
                HandleNewAlarm(cancelTokenSrc.Token);
            }).Start();
        }

        /// <summary>
        /// Each call builds a new view bound to this manager and shows the alarm at alarmIndex, so
        /// a recreated view resumes where navigation left off; with no alarms the view starts
        /// empty.
        /// </summary>
        public override ViewItemWpfUserControl GenerateViewItemWpfUserControl()
        {
            
            view = new AlarmViewItem(this);
            if (alarms.Count > 0)
            {
                ChangeDisplayedAlarm(alarms[alarmIndex]);
            }
            return view;
        }

        public override PropertiesUserControl GeneratePropertiesUserControl()
        {
            return new PropertiesUserControl();
        }

        private void InitC3Connection()
        {
            // Settings come from the first settings panel of the alarm view plugin definition;
            // First throws when no registered definition has that ID.
            AlarmViewPluginDefinition alarmDefinition = EnvironmentManager
                                                       .Instance.AllPluginDefinitions
                                                       .Where(x => x.Id == AlarmViewPluginDefinition.AlarmViewPluginId)
                                                       .First() as
                                                           AlarmViewPluginDefinition;
            settings = alarmDefinition.SettingsPanelPlugins[0] as C3SettingsPanelPlugin;
            settings.Init();
            // Without a selected server no proxy is created, and HasError stops every later
            // ChangeDisplayedAlarm call at its first check.
            if (settings.SelectedC3Server == null)
            {
                HasError = true;
                ErrorMessage = "No valid RENMETIX Connection Configuration found.";
                return;
            }
            // Host, port and API token are read from the selected server's properties; Int32.Parse
            // throws when the port is not a whole number.
            c3Proxy = new C3Proxy(new C3ConnectionConfiguration
                                  {
                                      Host = settings.SelectedC3Server.Properties["c3Host"],
                            
                                      Port    = Int32.Parse(settings.SelectedC3Server.Properties["c3Port"]),
                                      APIToken = settings.SelectedC3Server.Properties["c3APIToken"]
                                  });
        }

        /// <summary>
        /// Stepping back is blocked while an alarm is loading and while the first alarm is shown.
        /// </summary>
        private bool CanPrevExecute()
        {
            if (Loading) return false;
            if (alarmIndex == 0) return false;
            return true;
        }

        private bool CanNextExecute()
        {
            if (Loading) return false;
            if (alarmIndex == alarms.Count) return false;
            return true;
        }
        /// <summary>
        /// Loaded alarms must match both the category "RENMETIX" and the type "FACE_RECOGNIZED". The
        /// descending timestamp order makes a limited page return the newest alarms.
        /// </summary>
        private void ConfigureAlarmFilter()
        {
            List<global::VideoOS.Platform.Proxy.Alarm.Condition> conditions =
                new List<global::VideoOS.Platform.Proxy.Alarm.Condition>();

            global::VideoOS.Platform.Proxy.Alarm.Condition categoryCondition =
                new global::VideoOS.Platform.Proxy.Alarm.Condition();
            categoryCondition.Operator = global::VideoOS.Platform.Proxy.Alarm.Operator.Equals;
            categoryCondition.Target = Target.Category;
            categoryCondition.Value = "RENMETIX";

            global::VideoOS.Platform.Proxy.Alarm.Condition typeCondition =
                new global::VideoOS.Platform.Proxy.Alarm.Condition();
            typeCondition.Operator = global::VideoOS.Platform.Proxy.Alarm.Operator.Equals;
            typeCondition.Target = Target.Type;
            typeCondition.Value = "FACE_RECOGNIZED";

            conditions.Add(categoryCondition);
            conditions.Add(typeCondition);
            alarmFilter.Conditions = conditions.ToArray();
            // The event filter gets its own array holding the same two conditions, and below it
            // gets the same ordering.
            eventFilter.Conditions = conditions.ToArray();

            global::VideoOS.Platform.Proxy.Alarm.OrderBy order =
                new global::VideoOS.Platform.Proxy.Alarm.OrderBy();
            order.Order = Order.Descending;
            order.Target = Target.Timestamp;
            alarmFilter.Orders = new OrderBy[] {order};
            eventFilter.Orders = new OrderBy[] {order};
        }

        /**
         * Bind to the given alarm
         */
        private void ChangeDisplayedAlarm(VideoOS.Platform.Data.Alarm alarm)
        {
            // Once an error has been recorded, nothing is shown. Otherwise Next and Prev stay
            // disabled and Loading stays set until the camera and playback steps finish.
            try
            {
                if (HasError) return;
                NextEnabled = false;
                PrevEnabled = false;

                EnvironmentManager.Instance.Log(false, "RENMETIX Facevis", "Freeing cameras...");
                Loading = true;
                // The view's cameras are freed before SelectedAlarm and the camera properties
                // change.
                view?.FreeCameras();
                
                // Set before the background lookup starts, because the lookup checks SelectedAlarm
                // against its own alarm before each write.
                SelectedAlarm = alarm;
                
                Title = "RENMETIX Alarm";
                EnvironmentManager.Instance.Log(false, "RENMETIX Facevis", "cameras freed");
                // Uses the first rule's name; an alarm whose RuleList is empty or null throws here
                // and ends in the dialog below.
                SourceChannel = alarm.RuleList[0].Name;
                // Stored in local time, and the playback start below is derived from this value.
                Timestamp = alarm.EventHeader.Timestamp.ToLocalTime();
                TriggeringRule = alarm.EventHeader.Message;
                SourceCamera = new CameraInfo() {Id = alarm.EventHeader.Source.FQID};
            
                // Cleared and refilled in place so the same bound collection stays in use; a null
                // ReferenceList leaves it empty.
                RelatedCameras?.Clear();
                EnvironmentManager.Instance.Log(false, "RENMETIX Facevis", "Getting related cameras");

                alarm.ReferenceList?.ForEach(camera =>
                {
                    RelatedCameras.Add(new CameraInfo() {Id = camera.FQID});
                });
                // Example: an event of type FACE_TEST counts as face-related. Any type not in
                // facevisMessages returns on the next line, with no lookup, camera setup or
                // playback.
                IsFacevis = facevisMessages.Contains(alarm.EventHeader.Type);

                if (!IsFacevis) return;


                Title = "Person Detected";

                // Images and name load in the background. Camera setup and playback below proceed
                // without waiting for them; a lookup that finishes after the user has moved on to
                // another alarm leaves the shown name and images alone.
                Task.Run(async () =>
                {
                    Task<byte[]> personImageRaw;
                    Task<byte[]> alarmImageRaw;
                    try
                    {
                        
                       
                        // CustomTag must hold a GUID string naming the C3 event. Otherwise new
                        // Guid throws FormatException, which the C3Exception handler below does
                        // not catch.
                        string customTag = alarm.EventHeader.CustomTag;
                        EnvironmentManager.Instance.Log(false, "RENMETIX Event Data", customTag);
                        var ev = await c3Proxy.Facevis.Events.GetAsync(new Guid(customTag));
                        if (SelectedAlarm == alarm) PersonName = ev.PersonLabel;
                        // Both image downloads start before either is awaited, so they run at the
                        // same time.
                        personImageRaw = c3Proxy.Facevis.Persons.GetPersonImageAsync(ev.PersonId);
                        alarmImageRaw = c3Proxy.Facevis.Faces.GetFaceImageAsync(ev.FaceId);
                        await personImageRaw;
                        await alarmImageRaw;

                        using (var stream = new MemoryStream(personImageRaw.Result))

                        {
                            var image = new BitmapImage();
                            image.BeginInit();
                            image.StreamSource = stream;
                            // OnLoad makes EndInit read the whole stream, so the image stays valid
                            // after the using block disposes the MemoryStream. Freeze makes it
                            // readable from threads other than this one.
                            image.CacheOption = BitmapCacheOption.OnLoad;
                            image.EndInit();
                            image.Freeze();
                            Dispatcher.CurrentDispatcher.Invoke(() => { if (SelectedAlarm == alarm) KnownFace = image; });
                        }

                        using (var stream = new MemoryStream(alarmImageRaw.Result))
                        {
                            var image = new BitmapImage();
                            image.BeginInit();
                            image.StreamSource = stream;
                            image.CacheOption = BitmapCacheOption.OnLoad;
                            image.EndInit();
                            image.Freeze();
                            Dispatcher.CurrentDispatcher.Invoke(() => { if (SelectedAlarm == alarm) AlarmImage = image; });
                        }
                        
                       

                    }
                    catch (C3Exception e)
                    {
                        // A C3 failure on the first attempt is logged, and the whole lookup runs
                        // once more after 3 seconds. A second failure is logged and shown in a
                        // message box, with no further retry.
                        EnvironmentManager.Instance.Log(false, "RENMETIX Event Data", e.Message);
                        await Task.Delay(3000);
                        try
                        {
                            string customTag = alarm.EventHeader.CustomTag;
                            var ev = await c3Proxy.Facevis.Events.GetAsync(new Guid(customTag));
                            if (SelectedAlarm == alarm) PersonName = ev.PersonLabel;
                            personImageRaw = c3Proxy.Facevis.Persons.GetPersonImageAsync(ev.PersonId);
                            alarmImageRaw = c3Proxy.Facevis.Faces.GetFaceImageAsync(ev.FaceId);
                            await personImageRaw;
                            await alarmImageRaw;
                            using (var stream = new MemoryStream(personImageRaw.Result))
                            {
                            
                                var image = new BitmapImage();
                                image.BeginInit();
                                image.StreamSource = stream;
                                image.CacheOption = BitmapCacheOption.OnLoad;
                                image.EndInit();
                                image.Freeze();
                                Dispatcher.CurrentDispatcher.Invoke(() => { if (SelectedAlarm == alarm) KnownFace = image; });
                       
                            }
                        
                            using (var stream = new MemoryStream(alarmImageRaw.Result))
                            {
                                var image = new BitmapImage();
                                image.BeginInit();
                                image.StreamSource = stream;
                                image.CacheOption = BitmapCacheOption.OnLoad;
                                image.EndInit();
                                image.Freeze();
                                Dispatcher.CurrentDispatcher.Invoke(() => { if (SelectedAlarm == alarm) AlarmImage = image; });
                            }
                        }
                        catch (C3Exception ex)
                        {
                            EnvironmentManager.Instance.Log(false,"RENMETIX Event Data", ex.Message);
                            MessageBox.Show("Error fetching RENMETIX Data");
                        }
                    }
                });
                EnvironmentManager.Instance.Log(false, "RENMETIX Facevis", "Init cameras");
                // Camera setup runs after SourceCamera and RelatedCameras are filled, and it
                // receives this manager.
                view?.InitializeCameras(this,null);
                // Example: an alarm at 10:00:20 local time starts playback at 10:00:15, and the
                // stop task below sends PlayStop about 5 seconds of wall time later, so roughly
                // the seconds leading up to the alarm are played.
                PlaybackController.PlaybackTime = Timestamp.AddSeconds(-5);
                EnvironmentManager.Instance.SendMessage(new Message("SmartClient.PlaybackCommand", new PlaybackCommandData() {Command = "Play"}), PlaybackController.FQID);
                // A fresh source is created for each alarm, and its token is captured in a local
                // so this timer checks only its own cancellation, even after the field is
                // replaced.
                stopTaskCancelSrc = new CancellationTokenSource();
                CancellationToken stopTaskCancelToken = stopTaskCancelSrc.Token;
                // The async lambda is taken as a plain Action, so stopTask completes at the first
                // await while the delay and PlayStop continue on their own.
                stopTask = new Task(async () =>
                {
                    await Task.Delay(5000);
                    if(!stopTaskCancelToken.IsCancellationRequested )
                        EnvironmentManager.Instance.SendMessage(new Message("SmartClient.PlaybackCommand", new PlaybackCommandData() {Command = "PlayStop"}), PlaybackController.FQID);
                });
                stopTask.Start();
                // Loading is cleared and Next and Prev are re-enabled only on this path and in the
                // catch below.
                Loading = false;
                NextEnabled = true;
                PrevEnabled = true;
            }
            catch (Exception e)
            {
                // Any failure while switching alarms is reported in a dialog instead of
                // propagating to the caller, and Next/Prev are enabled again.
                EnvironmentManager.Instance.ExceptionDialog("AlarmViewManager", "New Alarm", e);
                Loading = false;
                NextEnabled = true;
                PrevEnabled = true;
            }
            
        }

        /// <summary>
        /// Each alarm taken from AlarmQueue sets the new-alarm flag, raises the count, plays the
        /// exclamation sound and goes to the end of alarms. When the token is cancelled, Take
        /// throws OperationCanceledException, and the empty catch turns that into the end of the
        /// thread.
        /// </summary>
        private void HandleNewAlarm(CancellationToken cancelToken)
        {
            try
            {
                while (!cancelToken.IsCancellationRequested)
                {
                    AlarmEvent newAlarm = AlarmQueue.Take(cancelToken);
                    HasNewAlarm = true;
                    NewAlarmCount++;
                    
                    // Description doubles as the seen/unseen marker that NextAlarm checks and
                    // clears.
                    newAlarm.Alarm.Description = "unseen";
                    SystemSounds.Exclamation.Play();
                    alarms.Add(newAlarm.Alarm);
                    // Next reaches the new alarm, also in a view that opened with none.
                    NextEnabled = true;
                   
                }
            }
            catch (Exception)
            {
            }
        }

        private void NextAlarm()
        {
            // increment alarm index
            if (alarmIndex + 1 >= alarms.Count) return;
            // Example with 3 alarms: from index 2, 3 >= 3 returns above, while from index 1 the
            // index moves to 2.
            alarmIndex++;

            var selectedAlarm = alarms[alarmIndex];
            // Only the first visit to an arrival counts it as seen; later visits find "seen" and
            // leave the count alone.
            if (selectedAlarm.Description == "unseen")
            {
                selectedAlarm.Description = "seen";
                NewAlarmCount--;
                if (NewAlarmCount == 0)
                    HasNewAlarm = false;
            }
            // Cancels the pending PlayStop from the previous alarm before the new alarm starts
            // playing.
            stopTaskCancelSrc.Cancel();
            ChangeDisplayedAlarm(alarms[alarmIndex]);
        }

        private void PrevAlarm()
        {
            // Moves to the previous, older alarm, and from index 0 it does nothing. Seen marks are
            // untouched because arrivals sit after the current position, and Next marks each one
            // it steps past.
            if (alarmIndex - 1 < 0) return;
            alarmIndex--;
            stopTaskCancelSrc.Cancel();
            ChangeDisplayedAlarm(alarms[alarmIndex]);
        }

        public void Dispose()
        {
            // The body runs only once. Cancelling first ends the Take in HandleNewAlarm, and then
            // the token source and queue are disposed.
            if(!isDisposed)
            {
                isDisposed = true;
                cancelTokenSrc.Cancel();
                cancelTokenSrc.Dispose();
                AlarmQueue.Dispose();
                GC.SuppressFinalize(this);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copies the handler to a local so a subscriber removed on another thread between the
            // null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
 
    }

    /// <summary>
    /// Bindable holder for one camera's FQID, used for the source camera and for each related
    /// camera of the shown alarm.
    /// </summary>
    public class CameraInfo : INotifyPropertyChanged
    {
        private FQID _id;

        public FQID Id
        {
            get => _id;
            set
            {
                if (Equals(_id, value)) return;
                _id = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public CameraInfo()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
