using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

using ZvitData;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// Filter that is responsible for implemening variable text for UltraScheduler
    /// </summary>
    public class AppointmentTextCreationFilter : IUIElementCreationFilter
    {
        /// <summary>
        /// Assigns resource of DayView calendar which will be filtered by UIElement filters
        /// This filter assigns values for iCalendar (UltraScheduler) DayView control
        /// </summary>
        /// <param name="ultraDayView"></param>
        /// <param name="displayStyle"></param>
        public AppointmentTextCreationFilter(UltraDayView ultraDayView, AppointmentTextDisplayStyle displayStyle)
        {
            _UltraDayView = ultraDayView;
            _DisplayStyle = displayStyle;
        }

        /// <summary>
        /// Assigns resource of WeekView calendar which will be filtered by UIElement filters
        /// This filter assigns values for iCalendar (UltraScheduler) DayView control
        /// </summary>
        /// <param name="ultraWeekView"></param>
        /// <param name="displayStyle"></param>
        public AppointmentTextCreationFilter(UltraWeekView ultraWeekView, AppointmentTextDisplayStyle displayStyle)
        {
            _UltraWeekView = ultraWeekView;
            _DisplayStyle = displayStyle;
        }

        /// <summary>
        /// Assigns resource of WeekView calendar which will be filtered by UIElement filters
        /// This filter assigns values for iCalendar (UltraScheduler) DayView control
        /// </summary>
        /// <param name="ultraMonthView"></param>
        /// <param name="displayStyle"></param>
        public AppointmentTextCreationFilter(UltraMonthViewSingle ultraMonthView, AppointmentTextDisplayStyle displayStyle)
        {
            _UltraMonthView = ultraMonthView;
            _DisplayStyle = displayStyle;
        }

        #region Private members

        // the source day calendar
        private UltraDayView _UltraDayView;

        // the source week calendar
        private UltraWeekView _UltraWeekView;

        // the source month calendar
        private UltraMonthViewSingle _UltraMonthView;

        // the display style for what to show
        private AppointmentTextDisplayStyle _DisplayStyle;

        #endregion Private members
        
        #region DisplayStyle

        /// <summary>
        /// Returns or sets a value which determines the what of the appointment is dispalyed.
        /// </summary>
        public AppointmentTextDisplayStyle DisplayStyle
        {
            get { return _DisplayStyle; }
            set
            {
                // Assigning the same value again does nothing. On a change, only the view given to
                // the constructor is marked dirty, so its appointment text is rebuilt on the next
                // paint.
                if (value != _DisplayStyle)
                {
                    _DisplayStyle = value;

                    if (_UltraDayView != null && _UltraDayView.UIElement != null)
                        _UltraDayView.UIElement.DirtyChildElements(true);

                    if (_UltraWeekView != null && _UltraWeekView.UIElement != null)
                        _UltraWeekView.UIElement.DirtyChildElements(true);

                    if (_UltraMonthView != null && _UltraMonthView.UIElement != null)
                        _UltraMonthView.UIElement.DirtyChildElements(true);
                }
            }
        }

        #endregion DisplayStyle

        #region TimeFormatString

        /// <summary>
        /// getter for TimeFormatString
        /// HACK: System short time format ignores seconds, so we uses HH:mm
        /// </summary>
        internal static string TimeFormatString
        {
            get
            {
                // Fixed 24-hour format independent of the system culture, e.g. 9:05 pm is shown as
                // "21:05".
                return "HH:mm";
            }
        }

        #endregion

        #region IUIElementCreationFilter Members

        /// <summary>
        /// Called after the childelements are created for the 
        /// specified element. 
        /// </summary>
        /// <param name="parent"></param>        
        public void AfterCreateChildElements(UIElement parent)
        {
            Appointment appt = null;
            TextUIElement textElement = null;
            
            if (_UltraDayView != null)
            {
                // The Default style leaves the library's own text untouched. Only text elements
                // inside an appointment element are rewritten.
                if (DisplayStyle != AppointmentTextDisplayStyle.Default
                    && parent is TextUIElement
                    && parent.GetAncestor(typeof(AppointmentUIElement)) != null)
                {
                    AppointmentUIElement aptElement = parent.GetAncestor(typeof(AppointmentUIElement)) as AppointmentUIElement;
                    appt = aptElement?.GetContext(typeof(Appointment)) as Appointment;
                    textElement = aptElement.GetDescendant(typeof(TextUIElement)) as TextUIElement;
                }
            }
            else if (_UltraWeekView != null)
            {
                if (DisplayStyle != AppointmentTextDisplayStyle.Default
                    && parent is TextUIElement
                    && parent.GetAncestor(typeof(Infragistics.Win.UltraWinSchedule.WeekView.AppointmentUIElement)) != null)
                {
                    // Here the existing children are discarded and replaced by one text element
                    // that fills the area inside the borders, so only the composed text is drawn.
                    Infragistics.Win.UltraWinSchedule.WeekView.AppointmentUIElement aptElement = parent.GetAncestor(typeof(Infragistics.Win.UltraWinSchedule.WeekView.AppointmentUIElement)) as Infragistics.Win.UltraWinSchedule.WeekView.AppointmentUIElement;
                    appt = aptElement?.GetContext(typeof(Appointment)) as Appointment;
                    aptElement.ChildElements.Clear();
                    textElement = new TextUIElement(aptElement, string.Empty);
                    textElement.Rect = aptElement.RectInsideBorders;
                    aptElement.ChildElements.Add(textElement);
                }
            }
            else if (_UltraMonthView != null)
            {
                if (DisplayStyle != AppointmentTextDisplayStyle.Default
                    && parent is TextUIElement
                    && parent.GetAncestor(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement)) != null)
                {
                    Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement aptElement = parent.GetAncestor(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement)) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement;                    
                    appt = aptElement?.GetContext(typeof(Appointment)) as Appointment;
                    aptElement.ChildElements.Clear();
                    textElement = new TextUIElement(aptElement, string.Empty);
                    textElement.Rect = aptElement.RectInsideBorders;
                    aptElement.ChildElements.Add(textElement);
                }
            }
            
            // A null appointment means no branch matched or the element had no appointment
            // context, and the element is left unchanged.
            if (appt != null)
            {
                AppointmentTextDisplayStyle display = this.DisplayStyle;
                bool appearTime, appearSubject, appearLocation, appearDescription, appearEndTime, appearDocName;

                // DisplayStyle is tested as a set of flags, so each part is shown independently of
                // the others.
                appearSubject = ((display & AppointmentTextDisplayStyle.Subject) == AppointmentTextDisplayStyle.Subject);
                appearDescription = ((display & AppointmentTextDisplayStyle.Description) == AppointmentTextDisplayStyle.Description);
                appearLocation = ((display & AppointmentTextDisplayStyle.Location) == AppointmentTextDisplayStyle.Location);
                appearTime = ((display & AppointmentTextDisplayStyle.StartTime) == AppointmentTextDisplayStyle.StartTime);
                appearEndTime = ((display & AppointmentTextDisplayStyle.EndTime) == AppointmentTextDisplayStyle.EndTime);
                appearDocName = ((display & AppointmentTextDisplayStyle.DocName) == AppointmentTextDisplayStyle.DocName);

                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(100);
                string timeFormatString = TimeFormatString;

                if (appearTime)
                {
                    DateTime dateTime = appt.StartDateTime;
                    // A start time of exactly 00:00:00 is treated as having no time of day and is
                    // omitted.
                    if (!((dateTime.Hour == 0) && (dateTime.Minute == 0) && (dateTime.Second == 0)))
                        stringBuilder.Append(dateTime.ToString(timeFormatString));
                }
                if (appearEndTime)
                {
                    DateTime dateTime = appt.EndDateTime;
                    // The " - " separator is written only together with a non-midnight end time. A
                    // start of 09:00 and an end of 10:30 give "09:00 - 10:30". A midnight start
                    // gives " - 10:30".
                    if (!((dateTime.Hour == 0) && (dateTime.Minute == 0) && (dateTime.Second == 0)))
                    {
                        stringBuilder.Append(" - ");
                        stringBuilder.Append(dateTime.ToString(timeFormatString));
                    }
                }

                if (appearSubject)
                {
                    // Parts after the times are separated by one space, and only when something
                    // precedes them. With subject "Review" and location "Room 2" added, the text
                    // becomes "09:00 - 10:30 Review (Room 2)".
                    if (stringBuilder.ToString().Length > 0)
                        stringBuilder.Append(" ");

                    stringBuilder.Append(appt.Subject);
                }

                if (appearLocation)
                {
                    if (stringBuilder.ToString().Length > 0)
                        stringBuilder.Append(" ");

                    // The parentheses are always written when Location is shown, even if the
                    // location is empty.
                    stringBuilder.Append("(");
                    stringBuilder.Append(appt.Location);
                    stringBuilder.Append(")");
                }

                if (appearDescription)
                {
                    if (stringBuilder.ToString().Length > 0)
                        stringBuilder.Append(" ");

                    stringBuilder.Append(appt.Description);
                }

                if (appearDocName)
                {
                    // A Tag holding an RDPCTEVENTSRow takes precedence, and this branch also
                    // requires BindingListObject. A Tag of any other type appends nothing and does
                    // not fall back to the binding list.
                    if (appt.BindingListObject != null && appt.Tag != null)
                    {
                        RTFDocDS.RDPCTEVENTSRow row = appt.Tag as RTFDocDS.RDPCTEVENTSRow;

                        // The DOCNAME column is optional. Without it, no document name or
                        // separator is added.
                        if (row != null && row.Table.Columns.Contains("DOCNAME"))
                        {
                            if (stringBuilder.ToString().Length > 0)
                                stringBuilder.Append(" - ");

                            stringBuilder.Append(row["DOCNAME"].ToString());
                        }
                    }
                    else if (appt.BindingListObject != null)
                    {
                        // In this branch BindingListObject is cast directly to DataRowView, so it
                        // must be one.
                        RTFTmplDS.RDAppointmentRow row = ((System.Data.DataRowView)appt.BindingListObject).Row as RTFTmplDS.RDAppointmentRow;

                        if ((row != null) && row.Table.Columns.Contains("DOCNAME"))
                        {
                            if (stringBuilder.ToString().Length > 0)
                                stringBuilder.Append(" - ");

                            stringBuilder.Append(row["DOCNAME"].ToString());
                        }
                    }
                }

                // This replaces the element's text entirely, even with an empty string when no
                // flag matched.
                textElement.Text = stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Called before the childelements are created for the 
        /// specified element. Returns true if the default
        /// creation of child elements should be canceled.
        /// </summary>
        /// <param name="parent"></param>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            // Returning false keeps default child creation, so AfterCreateChildElements always
            // works on the library's elements.
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Filter that is reponsible for implementing variable text behavior
    /// </summary>
    public class AppointmentTextDrawFilter : IUIElementDrawFilter
    {

        private readonly System.Drawing.Brush _ExecutedBrush = new SolidBrush(ZvitColors.RecNotUsed);

        /// <summary>
        /// Implements DrawElement for the IUIElementDrawFilter
        /// </summary>
        /// <param name="drawPhase">Current draw phase</param>
        /// <param name="drawParams">UIElement draw params</param>
        /// <returns></returns>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Returning false lets the default drawing proceed in every requested phase.
            return false;
        }

        /// <summary>
        /// Implements GetPhasesToFilter for the IUIElementDrawFilter
        /// </summary>
        /// <param name="drawParams">UIElement draw params</param>
        /// <returns></returns>
        // Determines which phases should be filtered.
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawElement | DrawPhase.BeforeDrawChildElements;
        }
    }
}
