using System.Collections.Generic;
using com.elroria.warlands.messages.battleReports.enums;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.messages.vo;
using DataMailBoxTypeType = Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DataMailBoxTypeType;
using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;

namespace com.elroria.warlands.messages.model
{
    /// <summary>
    /// The player's mails by id, and the ids of each box (inbox, battle reports) in the order they
    /// came. The dialogs list a box, or a box's mails of one type or one battle report kind, and
    /// count its unread mails.
    /// </summary>
    public class MessagesModel
    {
        private readonly Dictionary<int, MessageVO> messages = new Dictionary<int, MessageVO>();
        private readonly Dictionary<DataMailBoxTypeType, List<int>> boxes = new Dictionary<DataMailBoxTypeType, List<int>>();

        /// <summary>
        /// Stores a mail of a box; a mail that is known already is replaced and keeps its place.
        /// </summary>
        public void AddMessage(DataMailBoxTypeType boxType, MessageVO message)
        {
            List<int> box = GetBox(boxType);
            if (!box.Contains(message.MailId))
            {
                box.Add(message.MailId);
            }
            messages[message.MailId] = message;
        }

        /// <summary>
        /// Replaces the stored mail with the same id (e.g. once it is read or its body came).
        /// </summary>
        public void UpdateMessage(MessageVO message)
        {
            if (messages.ContainsKey(message.MailId))
            {
                messages[message.MailId] = message;
            }
        }

        /// <summary>
        /// Takes deleted mails out of their boxes.
        /// </summary>
        public void RemoveMessages(List<int> mailIds)
        {
            foreach (List<int> box in boxes.Values)
            {
                box.RemoveAll(mailIds.Contains);
            }
            mailIds.ForEach(id => messages.Remove(id));
        }

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public MessageVO GetMessage(int mailId)
        {
            MessageVO message;
            messages.TryGetValue(mailId, out message);
            return message;
        }

        public List<int> GetFilteredMessages(DataMailBoxTypeType boxType)
        {
            return new List<int>(GetBox(boxType));
        }

        /// <summary>
        /// The inbox's mails of one type.
        /// </summary>
        public List<int> GetFilteredMessages(DataMailTypeType mailType)
        {
            return GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_IN, mailType);
        }

        public List<int> GetFilteredMessages(DataMailBoxTypeType boxType, DataMailTypeType mailType)
        {
            return GetBox(boxType).FindAll(id => messages[id].Type == mailType);
        }

        /// <summary>
        /// The battle report box's mails of one kind: attacks and defences of the player's own,
        /// supports, or outpost mails.
        /// </summary>
        public List<int> GetFilteredBattleReports(BattleReportInboxFilter filter)
        {
            return GetBox(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT).FindAll(id => IsOfKind(messages[id], filter));
        }

        public int GetUnreadMessagesCount(DataMailBoxTypeType boxType)
        {
            return GetBox(boxType).FindAll(id => !messages[id].IsRead).Count;
        }

        /// <summary>
        /// How many mails the box holds.
        /// </summary>
        public int GetMessagesMaxCount(DataMailBoxTypeType boxType)
        {
            return GetBox(boxType).Count;
        }

        private static bool IsOfKind(MessageVO message, BattleReportInboxFilter filter)
        {
            if (filter == BattleReportInboxFilter.All)
            {
                return true;
            }
            if (filter == BattleReportInboxFilter.Outpost)
            {
                return message.Type == DataMailTypeType.OUTPOST;
            }

            BattleReportVO report = message as BattleReportVO;
            if (report == null)
            {
                return false;
            }
            switch (filter)
            {
                case BattleReportInboxFilter.Attack:
                    return report.IsAttacker && !report.IsSupporter;
                case BattleReportInboxFilter.Defend:
                    return !report.IsAttacker && !report.IsSupporter;
                default:
                    return report.IsSupporter;
            }
        }

        private List<int> GetBox(DataMailBoxTypeType boxType)
        {
            List<int> box;
            if (!boxes.TryGetValue(boxType, out box))
            {
                box = new List<int>();
                boxes[boxType] = box;
            }
            return box;
        }
    }
}
