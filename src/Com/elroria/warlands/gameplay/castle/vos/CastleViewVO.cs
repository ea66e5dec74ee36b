/*
 * A snapshot of how a castle should be drawn, compared by value. Equals checks all ten fields,
 * while GetHashCode mixes only VisualLevel, SightRadius and Position. That is consistent, since
 * equal objects share those three. The fields are public and mutable, so changing one after the
 * object is used as a hash key changes its hash.
 */
using System;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.castle.vos
{
    public class CastleViewVO : IEquatable<CastleViewVO>
    {
        public CastleSkinItemXmlNodeVO Skin;
        public int  VisualLevel;
        public FactionEnum Faction;
        public TerrainType TerrainType;
        public bool IsBurning;
        public bool IsProtectedByShield;
        public IntVector2 Position;
        public bool IsOwnCastle;
        public int SightRadius;
        public int CastleId;


        public override int GetHashCode()
        {
            var hash = VisualLevel;
            // Multiply-and-xor mix, e.g. VisualLevel 2 and SightRadius 4 give (2*397)^4 = 794^4 =
            // 798 before the position is folded in.
            hash = (hash*397) ^ SightRadius;
            hash = (hash*397) ^ Position.x;
            hash = (hash*397) ^ Position.y;
            return hash;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check, so an instance of a subclass never equals a base instance even
            // if their fields match.
            if (obj.GetType() != GetType()) return false;
            return Equals((CastleViewVO) obj);
        }

        public bool Equals(CastleViewVO other)
        {
            if (other == null) return false;
            if (IsOwnCastle != other.IsOwnCastle) return false;
            if (VisualLevel != other.VisualLevel) return false;
            if (Faction != other.Faction) return false;
            if (TerrainType != other.TerrainType) return false;
            if (IsBurning != other.IsBurning) return false;
            if (IsProtectedByShield != other.IsProtectedByShield) return false;
            if (Position != other.Position) return false;
            if (SightRadius != other.SightRadius) return false;
            if (CastleId != other.CastleId) return false;
            if (Skin != other.Skin) return false;
            return true;
        }

        public static bool operator ==(CastleViewVO a, CastleViewVO b)
        {
            // Handles a null left operand here; Equals handles a null right operand, so null ==
            // null is true and x == null is false.
            if (ReferenceEquals(a, null))
                return ReferenceEquals(b, null);
            return a.Equals(b);
        }

        public static bool operator !=(CastleViewVO a, CastleViewVO b)
        {
            return !(a == b);
        }
    }
}
