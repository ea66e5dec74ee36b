/*
 * Re-parents a game entity. It looks up the old parent in the model and creates or fetches the new
 * parent from its token. It then compares the two tokens to decide whether the old parent is
 * disposed or the child is only detached from it. The child is then attached to the new parent.
 * When the new token is older than or equal to the old one, buffs are refreshed from either the
 * parent side or the child side.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.gameEntity.controller
{
	public class ChangeParentEntityCommand : Command
	{
		[Inject]
		public GameEntityModel GameEntityModel { private get; set; }
		[Inject]
		public GameEntityToken NewParentEntityToken { private get; set; }
		[Inject]
		public AGameEntity GameEntity { private get; set; }

		public ChangeParentEntityCommand() {}

		public override void Execute()
        {
            AGameEntity entity = GameEntity;

            GameEntityToken oldParentToken = GameEntity.ParentEntityToken;
            AGameEntity oldParentEntity = GameEntityModel.GetGameEntity(oldParentToken);

            GameEntityToken parentToken = NewParentEntityToken;

            // The new parent is resolved before the old one is touched, so it is available when
            // SetParent runs below.
            AGameEntity parentEntity = CreateParentEntity(parentToken);

            // Only the sign of CompareTo is used, so exactly one of the three flags below is true.
            int tokenCompareResult = NewParentEntityToken.CompareTo(oldParentToken);
            bool newTokenNewer = tokenCompareResult > 0;
            bool sameToken = tokenCompareResult == 0;
            bool newTokenOlder = tokenCompareResult < 0;

            // When the new token is newer than the old one, the old parent is reset,
            // disposed and dropped from the model. Otherwise only the link to this child is cut.
            if (newTokenNewer && oldParentEntity != null)
            {
                oldParentEntity.Reset();
                oldParentEntity.Dispose();

                GameEntityModel.RemoveGameEntity(oldParentToken);
            }
            else if (oldParentEntity != null)
            {
                oldParentEntity.RemoveChildGameEntity(entity);
            }

            entity.SetParent(parentEntity);

            // No buff refresh happens here when the new token is newer. Without an old parent, the
            // child pulls buffs from its parents; otherwise the new parent pushes its buffs down
            // to its children.
            if (newTokenOlder || sameToken)
            {
                if (oldParentEntity == null)
                {
                    entity.BuffSystem.LookupForBuffsInParentEntities();
                }
                else
                {
                    parentEntity.CascadeBuffsToChildEntities();
                }
            }
        }

	    private AGameEntity CreateParentEntity(GameEntityToken newParentToken)
        {
            bool isNew;
            // Whether the entity was newly created is discarded, and the parent is always built as
            // an own entity.
            return GameEntityModel.CreateOrGetGameEntity(BuildCreationVO(newParentToken), out isNew);
        }

        private GameEntityCreationVO BuildCreationVO(GameEntityToken newParentToken)
        {
            return new GameEntityCreationVO
            {
                Token = newParentToken,
                IsOwnEntity = true
            };
        }
	}
}
