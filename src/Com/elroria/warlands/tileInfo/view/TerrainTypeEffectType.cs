namespace com.elroria.warlands.tileInfo.view
{
    /// <summary>
    /// The kinds of terrain effect lines the tile info dialog lists; the value picks the line's
    /// text. Hidden effects get no line.
    /// </summary>
    public enum TerrainTypeEffectType
    {
        AttackInfantry,
        DefenseInfantry,
        AttackRange,
        DefenseRange,
        AttackCavalry,
        DefenseCavalry,
        Health,
        DefenseDamage,
        SightPositive,
        SightNegative,
        Hidden
    }
}
