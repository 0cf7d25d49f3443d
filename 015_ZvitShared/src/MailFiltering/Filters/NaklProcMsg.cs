/*
 * Holds one message's text, its NaklProcMsgType kind and an integer Interval.
 */
using System;
using ZvitInterface;
using ZvitShared.Mechanics;

namespace ZvitShared.MailFiltering.Filters
{
    internal class NaklProcMsg
    {
        public int Interval { get; set; }
        public NaklProcMsgType Type { get; set; }
        public string Message { get; set; }
    }
}
