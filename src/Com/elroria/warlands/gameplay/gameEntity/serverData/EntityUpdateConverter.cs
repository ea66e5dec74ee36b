/*
 * Maps network entity updates to client updates field by field. The public Convert walks the list,
 * TryConvert maps each token through the name of its type, and the private Convert overload copies
 * buff lists. An update whose own token cannot be mapped is dropped, while a parent that cannot be
 * mapped stays at default(GameEntityToken). Null inventory change lists and null buff lists become
 * empty lists rather than null. The output order follows the input order, minus the dropped
 * updates.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Buff;

namespace com.elroria.warlands.gameplay.gameEntity.serverData
{
    /// <summary>
    /// Turns the entity updates a server reply carries into the client's entity updates. The
    /// server numbers entity types in its own order; updates of types the entity tree does not
    /// hold (quests, mail, ...) are left out. An update without a parent gets the default token.
    /// </summary>
    public static class EntityUpdateConverter
    {
        /// <summary>
        /// updates must not be null, or the foreach throws. An empty list gives an empty result.
        /// </summary>
        public static List<DataEntityUpdateClient> Convert(List<DataEntityUpdateNetwork> updates)
        {
            var result = new List<DataEntityUpdateClient>();
            foreach (DataEntityUpdateNetwork update in updates)
            {
                GameEntityToken token;
                if (!TryConvert(update.EntityToken, out token))
                {
                    continue;
                }

                GameEntityToken parent;
                // The return value is ignored on purpose. On failure, TryConvert has already set
                // parent to default, so the update is still added.
                TryConvert(update.ParentEntityToken, out parent);
                result.Add(new DataEntityUpdateClient
                {
                    Token = token,
                    ParentToken = parent,
                    IsOwnEntity = update.IsOwnEntity,
                    IsFullEntityUpdate = update.IsFullEntityUpdate,
                    InventoryChanges = update.InventoryChanges == null ? new List<DataDoubleInventoryEntryClient>()
                        : update.InventoryChanges.ConvertAll(item => new DataDoubleInventoryEntryClient { XmlId = item.XmlId, Value = item.Value }),
                    AddedBuffs = Convert(update.AddedBuffs),
                    RemovedBuffs = Convert(update.RemovedBuffs)
                });
            }
            return result;
        }

        private static bool TryConvert(DataEntityTokenNetwork token, out GameEntityToken result)
        {
            // result is set before any check, so every false return leaves it at default.
            result = default(GameEntityToken);
            DataEntityTypeClient.DataEntityTypeType type;
            // Type names are matched, not numbers. The server's type is turned into text and
            // parsed as the client enum, so a server type the client enum has no name for returns
            // false. A null token or a null EntityType also returns false.
            if (token == null || token.EntityType == null || !Enum.TryParse(token.EntityType.Value.ToString(), out type))
            {
                return false;
            }
            result = new GameEntityToken(token.EntityId, type);
            return true;
        }

        private static List<DataBuffSynchronisationDataClient> Convert(List<DataBuffSynchronisationDataNetwork> buffs)
        {
            // A null buff list gives an empty list, so AddedBuffs and RemovedBuffs never come out
            // null.
            if (buffs == null)
            {
                return new List<DataBuffSynchronisationDataClient>();
            }
            return buffs.ConvertAll(buff => new DataBuffSynchronisationDataClient
            {
                BuffId = buff.BuffId,
                CalculationPosition = buff.CalculationPosition,
                Value = buff.Value,
                StartsInSeconds = buff.StartsInSeconds,
                EndingInSeconds = buff.EndingInSeconds,
                PropertyId = buff.PropertyId,
                SourceObjectId = buff.SourceObjectId,
                ScopeIds = buff.ScopeIds
            });
        }
    }
}
