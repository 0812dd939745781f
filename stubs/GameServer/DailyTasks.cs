// Stand-in for the game server's daily tasks: each account's tasks from the task table with
// their progress and state, the score, the VIP chests taken, and the reward claims.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GameServer
{
    public class DailyTask
    {
        public int taskId;
        public int progress;
        /// <summary>0 doing, 1 reward to claim, 2 claimed.</summary>
        public byte doneFlag;
    }

    public partial class StandInServer
    {
        public const ushort DailyTaskStatus = 16612, DailyTaskReward = 16613, DailyTaskFinish = 16614;

        XElement Table(string name) => XElement.Load(Path.Combine(dataDir, "config", name + ".xml"));

        void AddDailyTaskCommands()
        {
            socketCommands[DailyTaskStatus] = (a, body) => TaskStatus(a);
            socketCommands[DailyTaskReward] = (a, body) => ClaimReward(a, body.ReadByte(), body.ReadInt());
        }

        List<DailyTask> Tasks(Account a)
        {
            lock (a.dailyTasks)
            {
                if (a.dailyTasks.Count == 0)
                    foreach (var row in Table("config_daily_task").Elements("row"))
                        a.dailyTasks.Add(new DailyTask { taskId = (int)row.Element("id") });
                return a.dailyTasks;
            }
        }

        ByteBuffer TaskStatus(Account a)
        {
            var tasks = Tasks(a);
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var body = new ByteBuffer();
            body.WriteLong(now);
            body.WriteLong(now - now % 86400 + 86400);
            body.WriteInt(a.taskScore);
            body.WriteByte(a.vipFlag);
            body.WriteByte((byte)a.chestsTaken.Count);
            foreach (var chest in a.chestsTaken) body.WriteInt(chest);
            body.WriteByte((byte)tasks.Count);
            foreach (var t in tasks) { body.WriteInt(t.taskId); body.WriteInt(t.progress); body.WriteByte(t.doneFlag); }
            return body;
        }

        /// <summary>A task's reward once it is done (chips, the row's bonus), or the VIP chest once
        /// the score reaches its row (the chest's first treasure, chips paid); else error -1.</summary>
        ByteBuffer ClaimReward(Account a, byte actionType, int id)
        {
            sbyte error = -1;
            int awardType = 0;
            uint tid = 0;
            if (actionType == 1)
            {
                var task = Tasks(a).FirstOrDefault(t => t.taskId == id && t.doneFlag == 1);
                var row = Table("config_daily_task").Elements("row").FirstOrDefault(r => (int)r.Element("id") == id);
                if (task != null && row != null)
                {
                    task.doneFlag = 2;
                    a.taskScore += (int)row.Element("score");
                    tid = (uint)(int)row.Element("bonus");
                    a.chips += tid;
                    awardType = 1;
                    error = 0;
                }
            }
            else if (actionType == 2)
            {
                var row = Table("config_daily_task_vip_award").Elements("row").FirstOrDefault(r => (int)r.Element("chest_id") == id);
                var treasure = Table("config_chest_treasure").Elements("row").FirstOrDefault(r => (int)r.Element("chest_id") == id);
                if (row != null && treasure != null && a.vipFlag >= 1 && a.taskScore >= (int)row.Element("score") && !a.chestsTaken.Contains(id))
                {
                    a.chestsTaken.Add(id);
                    awardType = (int)treasure.Element("object_type");
                    tid = (uint)((int)treasure.Element("tid") * (int)treasure.Element("amount"));
                    if (awardType == 1) a.chips += tid;
                    error = 0;
                }
            }
            // The player's new status follows each change, as the status request answers it.
            if (error == 0) Push(a, DailyTaskStatus, TaskStatus(a));
            var body = new ByteBuffer();
            body.WriteByte((byte)error);
            body.WriteByte(actionType);
            body.WriteInt(awardType);
            body.WriteUint(tid);
            return body;
        }

        /// <summary>Finishes a task of a logged-in player and tells the client (16614, then the status).</summary>
        public void FinishTask(Account a, int taskId)
        {
            var task = Tasks(a).First(t => t.taskId == taskId);
            task.doneFlag = 1;
            var body = new ByteBuffer();
            body.WriteInt(taskId);
            Push(a, DailyTaskFinish, body);
            Push(a, DailyTaskStatus, TaskStatus(a));
        }
    }
}
