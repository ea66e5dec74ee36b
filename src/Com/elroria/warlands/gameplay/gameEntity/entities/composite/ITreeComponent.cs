/*
 * Tree node contract for game entities: a parent AGameEntity, and children that are added and
 * removed as ITreeComponent but returned as AGameEntity. It looks up cascading buffs by property
 * id and pushes buffs down to child entities.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;

namespace com.elroria.warlands.gameplay.gameEntity.entities.composite
{
    public interface ITreeComponent
    {
        void SetParent(AGameEntity parentEntity);

        AGameEntity GetParent();

        void AddChildGameEntity(ITreeComponent entity);

        void RemoveChildGameEntity(ITreeComponent entity);

        List<IBuff> GetCascadingBuffForItemId(int propertyId);

        List<AGameEntity> GetChildren();

		void CascadeBuffsToChildEntities();

    }
}
