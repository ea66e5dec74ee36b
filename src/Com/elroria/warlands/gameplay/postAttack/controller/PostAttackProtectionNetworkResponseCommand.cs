using com.elroria.warlands.gameplay.attackWarning.signal;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;

namespace com.elroria.warlands.gameplay.postAttack.controller
{
    /// <summary>
    /// Stores the attack protection the server set on an area (its type and when it ends, on the
    /// real-time clock the protection views read) and announces the change.
    /// </summary>
    public class PostAttackProtectionNetworkResponseCommand : AGameServerMessageCommand<ResponseAttackProtectionNetwork>
    {
        [Inject]
        public AttackProtectionUpdatedSignal AttackProtectionUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }
            AreaEntity area = GameEntityModel.GetArea(MessageObject.AreaId);
            if (area == null)
            {
                return;
            }
            area.AttackProtectionType = MessageObject.ProtectionType.Value;
            area.AttackProtectionTimeStamp = TimeUtil.RealTimeSinceStartup + MessageObject.Duration;
            AttackProtectionUpdatedSignal.Dispatch();
        }
    }
}
