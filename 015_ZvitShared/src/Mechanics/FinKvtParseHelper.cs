using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using ZvitInterface;
using ZvitShared.MailFiltering.Filters;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// The reading of a tax office's final receipt (квитанція) on a tax invoice: its text (UTF-8 where it is valid, else
    /// windows-1251) read for the registration's number and date and for a message that the registration is stopped or
    /// cancelled. No file shows the receipt's layout: the number is the one the text calls the registration number (or
    /// the first "№"), the date its first date (dd.MM.yyyy, with the time where it follows), the stopping and cancelling
    /// the words "зупинено" and "скасовано" (thin). The date type (HdrKvtDateType) and the law's code are not read.
    /// </summary>
    public static class FinKvtParseHelper
    {
        private static readonly Regex RegNumRegex = new Regex(@"(?:реєстраційн\w*\s+номер\w*|№)\s*[:]?\s*(\d+)", RegexOptions.IgnoreCase);
        private static readonly Regex DateRegex = new Regex(@"(\d{2}\.\d{2}\.\d{4})(?:\s+(\d{2}:\d{2}(?::\d{2})?))?");

        /// <summary>The receipt of a GOV_KVT item: its registration number and date go to the invoice's packet.</summary>
        public static void ParseFinKvt(byte[] kvtBody, NaklPacketData packet, NaklKvtData kvt, string law)
        {
            if (packet == null)
                return;
            string text = GetText(kvtBody);
            string regNum = FindRegNum(text);
            DateTime? regDate = FindDate(text);
            if (regDate.HasValue)
                packet.DocRegDate = regDate;
            if (regNum != null)
                packet.DocRegNum = regNum;
        }

        /// <summary>The receipt of a ticket on a received invoice: its registration number and date go to the invoice's packet.</summary>
        public static void ParseFinKvt(byte[] kvtBody, NaklPacketData packet, NaklMailFilter.KvtData protData, string kvtDateType)
        {
            ParseFinKvt(kvtBody, packet, (NaklKvtData)null, kvtDateType);
        }

        /// <summary>
        /// The receipt of the tax office on the firm's invoice: its registration number and date, and whether it tells
        /// that the registration is stopped or cancelled.
        /// </summary>
        public static void ParseFinKvt(byte[] kvtBody, NaklMailFilter.KvtData kvtData, string kvtDateType)
        {
            if (kvtData == null)
                return;
            string text = GetText(kvtBody);
            string regNum = FindRegNum(text);
            DateTime? regDate = FindDate(text);
            if (regNum != null)
                kvtData.RegNum = regNum;
            if (regDate.HasValue)
                kvtData.ReceptDate = regDate;
            kvtData.HasRegBreakMessage = text.IndexOf("зупинено", StringComparison.OrdinalIgnoreCase) >= 0;
            kvtData.HasRegCancelMessage = text.IndexOf("скасовано", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static string GetText(byte[] body)
        {
            if (body == null || body.Length == 0)
                return string.Empty;
            try
            {
                return new UTF8Encoding(false, true).GetString(body);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1251).GetString(body);
            }
        }

        private static string FindRegNum(string text)
        {
            Match m = RegNumRegex.Match(text);
            return m.Success ? m.Groups[1].Value : null;
        }

        private static DateTime? FindDate(string text)
        {
            Match m = DateRegex.Match(text);
            if (!m.Success)
                return null;
            string value = m.Groups[2].Success ? m.Groups[1].Value + " " + m.Groups[2].Value : m.Groups[1].Value;
            string[] formats = { "dd.MM.yyyy", "dd.MM.yyyy HH:mm", "dd.MM.yyyy HH:mm:ss" };
            DateTime date;
            return DateTime.TryParseExact(value, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }
    }
}
