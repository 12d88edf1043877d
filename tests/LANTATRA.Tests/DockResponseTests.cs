/*
 * Checks the extension members that read a dock web-service reply, and the date helpers, on
 * replies built in memory with no server. WsOk, WsCode and WsMessage read the reply's retCode and
 * its message list. NeedMoreCAB, AlreadyScanned and ResponseCode depend on the message code. The
 * date helpers convert between DateTime and the two service string formats.
 */
using System;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using Xunit;

namespace LANTATRA.Tests
{
    public class DockResponseTests
    {
        static WsTwsWSResponse Reply(bool ok, string retcode, params WsMsgLog[] messages) =>
            new WsTwsWSResponse { retCode = new WsReturnCode { ok = ok, retcode = retcode, messages = messages } };

        static WsMsgLog Msg(string code, string text) => new WsMsgLog { code = code, level = "ERROR", text = text };

        [Fact]
        public void OutcomeIsReadFromTheReturnCode()
        {
            // A reply with no return code counts as ok. So does a retcode of "ok" while ok is
            // false, and ok true with a null retcode.
            Assert.True(new WsTwsWSResponse().WsOk());
            Assert.True(Reply(false, "ok").WsOk());
            Assert.True(Reply(true, null).WsOk());
            var ko = Reply(false, "KO", Msg("E1", "Voyage inconnu"), Msg("E2", null), new WsMsgLog { level = "WARN" });
            Assert.False(ko.WsOk());
            Assert.Equal("E1", ko.WsCode());
            // WsMessage joins the messages with CRLF. A message with no text falls back to
            // "msg_code" and its code, and one with no code either falls back to "msg_level" and
            // its level.
            Assert.Equal("Voyage inconnu\r\nmsg_code E2\r\nmsg_level WARN", ko.WsMessage());
            // With no return code the text is "no_message". A single message with neither text,
            // code nor level gives "empty_msg".
            Assert.Equal("no_message", new WsTwsWSResponse().WsMessage());
            Assert.Equal("empty_msg", Reply(false, "KO", new WsMsgLog()).WsMessage());
        }

        [Fact]
        public void ScanOutcomesComeFromTheMessageCode()
        {
            var more = Reply(false, "KO", Msg("TWS_REQ_ANOTHER_CAB", "Scan the second label"));
            Assert.True(more.NeedMoreCAB);
            Assert.False(more.AlreadyScanned);

            var twice = Reply(false, "KO", Msg("TWS.RC13", "Parcel already loaded"));
            Assert.True(twice.AlreadyScanned);
            Assert.False(twice.NeedMoreCAB);

            // TWS.RC13 marks a parcel as already scanned, but a bare RC13 does not, and it leaves
            // ResponseCode empty.
            var order = Reply(false, "KO", Msg("RC13", "Cannot create order for this parcel"));
            Assert.Equal(string.Empty, order.ResponseCode);
            Assert.False(order.AlreadyScanned);
        }

        [Fact]
        public void DatesFollowTheServiceFormats()
        {
            var sent = new DateTime(2024, 5, 2, 8, 30, 5, DateTimeKind.Local);
            var offset = TimeZoneInfo.Local.GetUtcOffset(sent);
            // The "hh" format drops the sign, so it is prefixed by hand. In a UTC+2 zone this
            // gives "+02:00", so the test holds in any local zone.
            var zone = (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hh\\:mm");
            Assert.Equal("2024/05/02/08:30:05:GMT" + zone, sent.DateToWexLogString());

            var expected = new DateTimeOffset(2024, 5, 2, 8, 30, 0, TimeSpan.FromHours(2)).UtcDateTime;
            // Both parsers keep the offset written in the string. Comparing in UTC makes the check
            // independent of the machine's zone.
            Assert.Equal(expected, WSExtensionCommon.JalleraLogStringToDate("2024/05/02/08:30:00:+02:00").ToUniversalTime());
            Assert.Equal(expected, "2024-05-02T08:30:00+02:00".RalroVikStringNTruckToDate().ToUniversalTime());
            // Empty and null inputs give DateTime.MinValue rather than throwing. An ISO string
            // handed to JalleraLogStringToDate throws FormatException.
            Assert.Equal(DateTime.MinValue, WSExtensionCommon.JalleraLogStringToDate(""));
            Assert.Equal(DateTime.MinValue, ((string)null).RalroVikStringNTruckToDate());
            Assert.Throws<FormatException>(() => WSExtensionCommon.JalleraLogStringToDate("2024-05-02T08:30:00+02:00"));
        }
    }
}
