using System;
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.postAttack
{
    /// <summary>
    /// Guards attacks and attack support on castles and heroes: while the own castle is under
    /// attack protection, attacking ends it, so the player confirms first; otherwise the action
    /// runs straight away.
    /// </summary>
    public class PostAttackProtectionVerifier
    {
        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { private get; set; }

        public void VerifyOnAttackProtection(Action action)
        {
            if (GameEntityModel.OwnActiveArea.AttackProtectionTimeStamp <= TimeUtil.RealTimeSinceStartup)
            {
                action();
                return;
            }
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.ConfirmationDialog, "PostAttackProtection"),
                new ConfirmationDialogVO(Localize.Text("general_attackProtection_title"), Localize.Text("general_attackProtection_desc"),
                    new List<ConfirmationDialogButtonVO>
                    {
                        new ConfirmationDialogButtonVO(Localize.Text("general_cancel_button"), null),
                        new ConfirmationDialogButtonVO(Localize.Text("general_ok_button"), new GenericEvent(action))
                    })), DialogPriority.ForceForeground);
        }
    }
}
