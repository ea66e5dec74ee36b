/*
 * Terrain offset data for a hero object: a height, a radius, a height curve and its Transform.
 */
using UnityEngine;



namespace com.elroria.warlands.gameplay.worldmap

{

    public interface ITerrainHeroOffsetComponent

    {

        float Height { get; }

        float Radius { get; }


        AnimationCurve HeightCurve { get; }

        Transform ObjectTransform { get; }

    }

}
