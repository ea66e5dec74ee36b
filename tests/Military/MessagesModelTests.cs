/*
 * Checks MessagesModel as MessagesConfig binds it: the model is one shared instance, each box's
 * list can be filtered by mail type, and battle reports are split by their attacker and supporter
 * flags into attack, support, defend and outpost. Five mails go into the inbox and the battle
 * report box, and each query must return exactly the expected mail IDs.
 */
using com.elroria.warlands.messages.battleReports.enums;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.messages.config;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.vo;
using strange.extensions.injector.impl;
using Xunit;
using DataMailBoxTypeType = Gen.Com.Elroria.Warlands.Base.Data.Constant.DataMailBoxTypeNetwork.DataMailBoxTypeType;
using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;

namespace Tests.Military
{
    public class MessagesModelTests
    {
        [Fact]
        public void BoxesFilterByMailTypeAndBattleReportKind()
        {
            var binder = new InjectionBinder();
            new MessagesConfig().SetupBindings(binder);
            MessagesModel model = binder.GetInstance<MessagesModel>();
            // A second lookup must return the same object, so every injection of the model sees
            // the same boxes.
            Assert.Same(model, binder.GetInstance<MessagesModel>());

            model.AddMessage(DataMailBoxTypeType.BOX_TYPE_IN, new MessageVO { MailId = 1, Type = DataMailTypeType.PLAYER });
            model.AddMessage(DataMailBoxTypeType.BOX_TYPE_IN, new MessageVO { MailId = 2, Type = DataMailTypeType.SYSTEM, IsRead = true });
            // Report 3 has only IsAttacker set, so it falls under the attack filter.
            model.AddMessage(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT, new BattleReportVO(3, "{}", false) { Type = DataMailTypeType.BATTLE_REPORT, IsAttacker = true });
            // Report 4 has IsSupporter set as well; the support filter claims it and the attack
            // filter leaves it out.
            model.AddMessage(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT, new BattleReportVO(4, "{}", true) { Type = DataMailTypeType.BATTLE_REPORT, IsAttacker = true, IsSupporter = true });
            model.AddMessage(DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT, new OutpostMessageVO { MailId = 5, Type = DataMailTypeType.OUTPOST });

            Assert.Equal(new[] { 1 }, model.GetFilteredMessages(DataMailTypeType.PLAYER));
            // Mail 1 is unread and mail 2 is read, so the inbox counts one unread mail.
            Assert.Equal(1, model.GetUnreadMessagesCount(DataMailBoxTypeType.BOX_TYPE_IN));
            Assert.Equal(new[] { 3 }, model.GetFilteredBattleReports(BattleReportInboxFilter.Attack));
            Assert.Equal(new[] { 4 }, model.GetFilteredBattleReports(BattleReportInboxFilter.Support));
            // Every report added has IsAttacker set, so none falls under defend.
            Assert.Empty(model.GetFilteredBattleReports(BattleReportInboxFilter.Defend));
            Assert.Equal(new[] { 5 }, model.GetFilteredBattleReports(BattleReportInboxFilter.Outpost));

            // A mail that comes again keeps its place in its box.
            model.AddMessage(DataMailBoxTypeType.BOX_TYPE_IN, new MessageVO { MailId = 1, Type = DataMailTypeType.PLAYER, IsRead = true });
            Assert.Equal(new[] { 1, 2 }, model.GetFilteredMessages(DataMailBoxTypeType.BOX_TYPE_IN));
            // The re-sent copy of mail 1 carries IsRead, and it replaces the stored state, so the
            // unread count falls from 1 to 0.
            Assert.Equal(0, model.GetUnreadMessagesCount(DataMailBoxTypeType.BOX_TYPE_IN));
            // No mail 6 was ever added, and an unknown ID gives null.
            Assert.Null(model.GetMessage(6));
        }
    }
}
