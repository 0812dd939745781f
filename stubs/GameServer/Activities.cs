// Stand-in for the game server's events: the running events (mobiActivityStatus) from its own
// list, and the event frames a test pushes to a logged-in player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace GameServer
{
    public class Event
    {
        public int id;
        public long start;
        public long end;
        /// <summary>More keys of the event's entry.</summary>
        public Dictionary<string, object> extra = new Dictionary<string, object>();
    }

    public partial class StandInServer
    {
        public const ushort ActivityServerHasChange = 16640, DelActivity = 16641, ActivityEnd = 16642;
        public readonly List<Event> events = new List<Event>();

        void AddActivityRoutes()
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            foreach (int id in new[] { 1, 5, 7, 9, 12, 13, 21, 27 })
                events.Add(new Event { id = id, start = now - 3600, end = now + 7 * 86400 });
            amfMethods["TexasActivity.mobiActivityStatus"] = (a, args) =>
            {
                var list = new ArrayList();
                lock (events)
                    foreach (var e in events)
                    {
                        var entry = new Dictionary<string, object>(e.extra) { { "id", (double)e.id }, { "start_time", e.start.ToString() }, { "end_time", e.end.ToString() } };
                        list.Add(entry);
                    }
                return new Dictionary<string, object> { { "time", (double)DateTimeOffset.UtcNow.ToUnixTimeSeconds() }, { "activtiys", list } };
            };
            // The room slot's ranking event: its own entry.
            amfMethods["TexasActivity.slotMachineActivityInfo"] = (a, args) =>
            {
                lock (events)
                {
                    var e = events.Find(x => x.id == 9);
                    return e == null ? null : new Dictionary<string, object>(e.extra) { { "id", (double)e.id }, { "start_time", e.start.ToString() }, { "end_time", e.end.ToString() } };
                }
            };
        }

        static void WriteJson(ByteBuffer body, string json)
        {
            var bytes = Encoding.UTF8.GetBytes(json);
            body.WriteUshort((ushort)bytes.Length);
            body.WriteBytes(bytes);
        }

        /// <summary>An event's message (payment, unread_feedback, popup_msg, a broadcast).</summary>
        public void PushActivityMessage(Account account, string json)
        {
            var body = new ByteBuffer();
            WriteJson(body, json);
            Push(account, ActivityServerHasChange, body);
        }

        public void PushDelActivity(Account account, uint activityId)
        {
            var body = new ByteBuffer();
            body.WriteUint(activityId);
            Push(account, DelActivity, body);
        }

        /// <summary>An event ended, with its award JSON.</summary>
        public void PushActivityEnd(Account account, long endTime, string json)
        {
            var body = new ByteBuffer();
            body.WriteLong(endTime);
            WriteJson(body, json);
            Push(account, ActivityEnd, body);
        }
    }
}
