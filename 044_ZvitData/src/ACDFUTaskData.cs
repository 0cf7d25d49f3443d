/*
 * Holds the data of a single task in static fields shared by the whole process: its number, text,
 * begin and end dates, type, the numeric ids of director and controller, a list of attached
 * documents and two notification triggers. Every caller reads and writes the same values through
 * the static properties, and there is no locking. ClearTask puts the scalar values back to their
 * initial defaults.
 */
using System;
using System.Collections.Generic;

namespace ZvitData
{
    public static class ACDFUTaskData
    {
        static string number = String.Empty;
        static string taskText = String.Empty;
        /// <summary>
        /// Both dates are first taken from DateTime.Now when the class is first used, not when a
        /// task starts.
        /// </summary>
        static DateTime beginDate = DateTime.Now;
        static DateTime endDate = DateTime.Now;
        static long taskType = 0;
        static long director = 0;
        static long controller = 0;

        /// <summary>
        /// One attached document: its name, a numeric type and the file content as raw bytes.
        /// </summary>
        public class Doc
        {
            public string docName = String.Empty;
            public long docType;
            public Byte[] document;
        }

        /// <summary>
        /// Null until a caller assigns a list, and ClearTask does not change it.
        /// </summary>
        static List<Doc> docs = null;

        /// <summary>
        /// Both triggers are null until assigned, and ClearTask leaves them unchanged.
        /// </summary>
        public static AcdfuNotificationOnceEntity DirecvtorTrigger { get; set; }
        public static AcdfuNotificationOnceEntity RecipientTrigger { get; set; }

        /// <summary>
        /// Task number
        /// </summary>
        public static String Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// Task text
        /// </summary>
        public static String TaskText
        {
            get { return taskText; }
            set { taskText = value; }
        }

        /// <summary>
        /// Task begin date
        /// </summary>
        public static DateTime BeginDate
        {
            get { return beginDate; }
            set { beginDate = value; }
        }

        /// <summary>
        /// Task end date
        /// </summary>
        public static DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// Task type
        /// </summary>
        public static Int64 TaskType
        {
            get { return taskType; }
            set { taskType = value; }
        }

        /// <summary>
        /// Task director (optional)
        /// </summary>
        public static Int64 Director
        {
            get { return director; }
            set { director = value; }
        }

        /// <summary>
        /// Task controller (optional)
        /// </summary>
        public static Int64 Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        public static List<Doc> Docs
        {
            get { return docs; }
            set { docs = value; }
        }
        
        /// <summary>
        /// Sets the seven scalar values back to their defaults. Both dates read DateTime.Now again,
        /// so they take the time of the clear.
        /// </summary>
        public static void ClearTask()
        {
            ACDFUTaskData.Number = String.Empty;
            ACDFUTaskData.taskText = String.Empty;
            ACDFUTaskData.BeginDate = DateTime.Now;
            ACDFUTaskData.EndDate = DateTime.Now;
            ACDFUTaskData.TaskType = 0;
            ACDFUTaskData.Director = 0;
            ACDFUTaskData.Controller = 0;
        }
    }
}
