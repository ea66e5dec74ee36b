using System;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace UnityEngineTests
{
	/// <summary>
	/// Runs the first commit's MonoBehaviours through the engine stand-in's frame loop. The game's
	/// classes are looked up by name, so that this project compiles whatever the not-yet-compiled
	/// list of the main project holds.
	/// </summary>
	public class EngineLoopTests : IDisposable
	{
		public EngineLoopTests()
		{
			EngineLoop.Reset();
			EngineLoop.FrameSeconds = 0.5f;
		}

		public void Dispose()
		{
			EngineLoop.Reset();
			EngineLoop.FrameSeconds = 1f / 30f;
		}

		private static Type Game(string name)
		{
			Type t = Type.GetType(name + ", Assembly-CSharp");
			Assert.True(t != null, name + " is not compiled into Assembly-CSharp");
			return t;
		}

		private sealed class LateProbe : MonoBehaviour
		{
			public int lateUpdates;
			public bool destroyed;
			private void LateUpdate() { lateUpdates++; }
			private void OnDestroy() { destroyed = true; }
		}

		[Fact]
		public void Mill3DAnimationAwakeSetsUpClipsAndItsCoroutinesChangeSpeedsOverFrames()
		{
			GameObject mill = new GameObject("Mill");
			Animation animation = mill.AddComponent<Animation>();
			mill.AddComponent(Game("com.elroria.warlands.gameplay.location.view.animations.Mill3DAnimation"));

			AnimationState wheel = animation["Wheel_Rotation"], head = animation["Head_Rotation"];
			Assert.Equal(WrapMode.Loop, wheel.wrapMode);
			Assert.Equal(0f, head.speed);

			EngineLoop.RunFrames(119); // 59.5 s: still waiting
			Assert.Equal(0f, head.speed);
			EngineLoop.RunFrame(); // 60 s: first speed change starts the head
			Assert.Equal(0.3f, head.speed);
			EngineLoop.RunFrames(8); // 64 s: the nested stopHead coroutine stops it again
			Assert.Equal(0f, head.speed);
			EngineLoop.RunFrames(112); // 120 s: second change
			Assert.Equal(0.6f, wheel.speed);
		}

		[Fact]
		public void DayNightCycleStartsBeforeItsFirstUpdateAndMovesTheLight()
		{
			GameObject sun = new GameObject("Sun");
			Light light = sun.AddComponent<Light>();
			sun.AddComponent(Game("com.elroria.warlands.utils.components.DayNightCycle"));
			EngineLoop.FrameSeconds = 2.5f;

			EngineLoop.RunFrame(); // 2.5 s of a 10 s day: 45 degrees up, turned 25 degrees about y
			Vector3 p = sun.transform.position;
			Assert.Equal(6f * Mathf.Cos(Mathf.PI / 4f) * Mathf.Cos(25f * Mathf.Deg2Rad), p.x, 3);
			Assert.Equal(6f * Mathf.Sin(Mathf.PI / 4f), p.y, 3);
			Assert.True(Vector3.Angle(sun.transform.forward, -p) < 0.1f);
			Assert.Equal(1f, light.intensity);

			EngineLoop.RunFrames(4); // 12.5 s: half through the night, straight below
			Assert.Equal(-6f, sun.transform.position.y, 3);
			Assert.Equal(-4f, light.intensity, 3);
			Assert.Equal(new Color(1f, -1.5f, -4f), light.color);
		}

		[Fact]
		public void DestroyAfterTimeDestroysAtTheEndOfTheFrameAfterLateUpdate()
		{
			GameObject go = new GameObject("Effect");
			go.AddComponent(Game("DestroyAfterTime"));
			LateProbe probe = go.AddComponent<LateProbe>();

			EngineLoop.RunFrames(2); // 1.0 s of 1.2
			Assert.True(go);
			EngineLoop.RunFrame();
			Assert.Equal(3, probe.lateUpdates);
			Assert.True(probe.destroyed);
			Assert.True(go == null);
			Assert.Null(GameObject.Find("Effect"));
		}

		[Fact]
		public void InstantiateCopiesPrivateSerializedFields()
		{
			GameObject original = new GameObject("Effect");
			Component timer = original.AddComponent(Game("DestroyAfterTime"));
			timer.GetType().GetField("TimeToLife", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(timer, 0.2f);
			original.SetActive(false);

			GameObject copy = UnityEngine.Object.Instantiate(original);
			Assert.Equal("Effect(Clone)", copy.name);
			copy.SetActive(true);
			EngineLoop.RunFrame(); // 0.5 s: past the copied 0.2 s, not the default 1.2 s

			Assert.True(copy == null);
			Assert.True(original);
		}
	}
}
