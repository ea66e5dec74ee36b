/*
 * Checks that FieldOfViewComponent's SetViewRadius drives its object's scale through the
 * ScaleAnimationComponent over frames. The private baseScale and radiusFactor fields are set by
 * reflection, and a first frame starts the components. For radius 3, radiusFactor 2 and base scale
 * one, the scale is expected to end at 7 on each axis.
 */
using System.Reflection;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using UnityEngine;
using Xunit;

namespace Tests.Sdk
{
    public class TweenTests
    {
        [Fact]
        public void FieldOfViewScalesToItsRadiusOverTheFrames()
        {
            EngineLoop.Reset();
            var sight = new GameObject("sight");
            sight.AddComponent<ScaleAnimationComponent>().AnimationDuration = 0.5f;
            var fieldOfView = sight.AddComponent<FieldOfViewComponent>();
            SetField(fieldOfView, "baseScale", Vector3.one);
            SetField(fieldOfView, "radiusFactor", 2f);
            EngineLoop.RunFrame();

            fieldOfView.SetViewRadius(3);
            EngineLoop.RunFrames(5);
            Vector3 halfway = sight.transform.localScale;
            EngineLoop.RunFrames(15);

            // Only checks that the fifth frame lies somewhere between the start scale and the end
            // scale.
            Assert.InRange(halfway.x, 1.5f, 6.5f);
            Assert.Equal(new Vector3(7, 7, 7), sight.transform.localScale);
        }

        private static void SetField(object target, string name, object value)
        {
            // GetField returns null for a missing or renamed field, and the call then throws a
            // NullReferenceException.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
