/*
 * Runs twice, once for a COMPLETED quest expecting one reward claim and once for a COLLECTED quest
 * expecting none. Each run records the type of every server message sent. It opens the completed
 * quest dialog for quest 7, clicks collect twice and runs one frame. It then counts the
 * QuestCollectRewards messages and checks that no dialog is current any more.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.quests.view;
using com.elroria.warlands.gameplay.quests.vos;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;
using CommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Player
{
    public class QuestCompletedDialogTests
    {
        /// <summary>
        /// Collecting in the completed quest dialog asks once for the quest's rewards and closes
        /// the dialog; a quest that is not completed only closes it.
        /// </summary>
        [Theory]
        [InlineData(DataQuestStateNetwork.DataQuestStateType.COMPLETED, 1)]
        [InlineData(DataQuestStateNetwork.DataQuestStateType.COLLECTED, 0)]
        public void CollectClaimsOnlyACompletedQuestAndCloses(DataQuestStateNetwork.DataQuestStateType state, int claims)
        {
            IInjectionBinder binder = ScreenTestHelper.StartWithCanvas();
            try
            {
                var sent = new List<CommandType>();
                // The listener keeps only the command type; the message and the lock condition are
                // ignored.
                binder.GetInstance<SendServerMessageSignal>().AddListener((type, message, lockCondition) => sent.Add(type));
                GameObject prefab = ScreenTestHelper.Prefab<QuestCompletedDialogView>(DialogConstants.QuestCompletedDialog);
                // The identifier's "7" matches the quest id 7 in the QuestVO.
                var id = new ScreenIdentifier(DialogConstants.QuestCompletedDialog, "7");
                binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(id, new QuestVO(7) { State = state }), DialogPriority.ForceForeground);
                EngineLoop.RunFrames(2);

                var view = ScreenTestHelper.Opened<QuestCompletedDialogView>(prefab);
                // Two clicks are made on purpose: with COMPLETED the expected count is still one,
                // so a second click must not claim again.
                view.UI_OnCollectClicked();
                view.UI_OnCollectClicked();
                EngineLoop.RunFrame();

                Assert.Equal(claims, sent.FindAll(type => type == CommandType.QuestCollectRewards).Count);
                // A null CurrentDialog means the dialog closed in both cases, whether or not a
                // claim was sent.
                Assert.Null(binder.GetInstance<IDialogModelReader>().CurrentDialog);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
