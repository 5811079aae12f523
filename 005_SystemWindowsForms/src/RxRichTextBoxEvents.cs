/*
 * Wraps a RichTextBox so that its drag-and-drop, scrolling, link, selection and resize events can
 * be consumed as Rx sequences. The constructor hands the control to RxTextBoxBaseEvents and keeps
 * its own typed reference, which each getter closes over. Every property read builds a fresh
 * FromEventPattern pipeline, and Select strips the sender, so observers that need the control must
 * hold it themselves. Notifications arrive on the thread that raised the event, with no scheduler
 * in between.
 */
namespace System.Windows.Forms
{
    using System.Reactive;
    using System.Windows.Forms;
    using System.Reactive.Linq;

    /// <summary>
    /// These streams expose the RichTextBox events alongside the ones inherited from
    /// RxTextBoxBaseEvents. The shape is the same throughout: a lazy attach, one handler per
    /// subscriber, and only the arguments are kept.
    /// </summary>
    public class RxRichTextBoxEvents : RxTextBoxBaseEvents
    {
        /// <summary>
        /// Typed reference to the same control given to the base; the add and remove lambdas read
        /// it when a subscription starts or ends, not when the property is read.
        /// </summary>
        private RichTextBox _this;

        /// <summary>
        /// Initializes a new instance of the <see cref="RxRichTextBoxEvents"/> class.
        /// </summary>
        /// <param name="data">The RichTextBox.</param>
        public RxRichTextBoxEvents(RichTextBox data)
            : base(data)
        {
            _this = data;
        }

        public IObservable<EventArgs> BackgroundImageChanged
        {
            get
            {
                // The static Observable.Select(source, selector) call is the same as
                // source.Select(selector); only the EventArgs of each EventPattern pair reaches
                // the observer.
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.BackgroundImageChanged += x
                  , x => _this.BackgroundImageChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> BackgroundImageLayoutChanged
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.BackgroundImageLayoutChanged += x
                  , x => _this.BackgroundImageLayoutChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<ContentsResizedEventArgs> ContentsResized
        {
            get
            {
                // ContentsResizedEventArgs.NewRectangle gives the size the content needs, which
                // lets a subscriber grow the box to fit its text.
                return Observable.Select(Observable.FromEventPattern<ContentsResizedEventHandler,ContentsResizedEventArgs>(
                    x => _this.ContentsResized += x
                  , x => _this.ContentsResized -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<DragEventArgs> DragDrop
        {
            get
            {
                // DragEventArgs is the live object the control reads after handlers return, so a
                // subscriber that sets Effect must do it inside OnNext; moving the stream onto
                // another scheduler would set it too late.
                return Observable.Select(Observable.FromEventPattern<DragEventHandler,DragEventArgs>(
                    x => _this.DragDrop += x
                  , x => _this.DragDrop -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<DragEventArgs> DragEnter
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<DragEventHandler,DragEventArgs>(
                    x => _this.DragEnter += x
                  , x => _this.DragEnter -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> DragLeave
        {
            get
            {
                // DragLeave carries only plain EventArgs, unlike DragEnter and DragOver.
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.DragLeave += x
                  , x => _this.DragLeave -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<DragEventArgs> DragOver
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<DragEventHandler,DragEventArgs>(
                    x => _this.DragOver += x
                  , x => _this.DragOver -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<GiveFeedbackEventArgs> GiveFeedback
        {
            get
            {
                // Setting UseDefaultCursors to false takes effect only from within OnNext, for the
                // same reason as with the drag events above.
                return Observable.Select(Observable.FromEventPattern<GiveFeedbackEventHandler,GiveFeedbackEventArgs>(
                    x => _this.GiveFeedback += x
                  , x => _this.GiveFeedback -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<QueryContinueDragEventArgs> QueryContinueDrag
        {
            get
            {
                // A subscriber can stop or cancel the drag by setting Action synchronously during
                // OnNext.
                return Observable.Select(Observable.FromEventPattern<QueryContinueDragEventHandler,QueryContinueDragEventArgs>(
                    x => _this.QueryContinueDrag += x
                  , x => _this.QueryContinueDrag -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> HScroll
        {
            get
            {
                // HScroll and VScroll pass empty EventArgs, so the scroll position has to be read
                // from the control when the notification arrives.
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.HScroll += x
                  , x => _this.HScroll -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<LinkClickedEventArgs> LinkClicked
        {
            get
            {
                // LinkClickedEventArgs.LinkText holds the text of the clicked link; opening it is
                // left to the subscriber.
                return Observable.Select(Observable.FromEventPattern<LinkClickedEventHandler,LinkClickedEventArgs>(
                    x => _this.LinkClicked += x
                  , x => _this.LinkClicked -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> ImeChange
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.ImeChange += x
                  , x => _this.ImeChange -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> Protected
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.Protected += x
                  , x => _this.Protected -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> SelectionChanged
        {
            get
            {
                // The new selection is not in the EventArgs; read SelectionStart and
                // SelectionLength from the control inside OnNext.
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.SelectionChanged += x
                  , x => _this.SelectionChanged -= x
                ), x=> x.EventArgs);
            }
        }

        public IObservable<EventArgs> VScroll
        {
            get
            {
                return Observable.Select(Observable.FromEventPattern<EventHandler,EventArgs>(
                    x => _this.VScroll += x
                  , x => _this.VScroll -= x
                ), x=> x.EventArgs);
            }
        }
     }
}
