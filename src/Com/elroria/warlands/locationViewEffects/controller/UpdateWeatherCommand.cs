/*
 * Cycles the weather on a System.Timers.Timer: a random pause, then an effect shown for a random
 * time, then another pause, alternating Rain first, then Sun, then Rain. lastEffect holds the
 * effect now showing, or None during a pause. nextEffect holds the effect queued for after the
 * pause. Each tick replaces the timer and dispatches WeatherEffectStatusUpdatedSignal to show or
 * hide an effect.
 */
using System;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.locationViewEffects.model;
using com.elroria.warlands.startup.signal;
using strange.extensions.command.impl;
using Timer = System.Timers.Timer;

namespace com.elroria.warlands.locationViewEffects.controller
{
    public class UpdateWeatherCommand : Command
    {
        private WeatherEffect lastEffect;
        private WeatherEffect nextEffect;

        private int minEffectDuration;
        private int maxEffectDuration;
        private int minPauseDuration;
        private int maxPauseDuration;

        private Timer timer;

        [Inject]
        public WeatherEffectStatusUpdatedSignal WeatherEffectStatusUpdatedSignal { private get; set; }

        [Inject]
        public LevelLoadedSignal LevelLoadedSignal { private get; set; }

        public override void Execute()
        {
            SetDurations();
            nextEffect = WeatherEffect.Rain;
            CreateTimer(minPauseDuration, maxPauseDuration);

            LevelLoadedSignal.AddListener(OnLevelLoaded);
        }

        private void OnLevelLoaded(SceneEnum scene)
        {
            // Loading the world map disposes the current timer, which ends the cycle; nothing here
            // restarts it.
            if(scene == SceneEnum.Worldmap)
            {
                DestroyTimer();
            }
        }
        private void SetDurations()
        {
            var config = GameConfigurations.Instance.LocationViewConfiguration;
            minEffectDuration = config.MinWeatherEffectDuration;
            maxEffectDuration = config.MaxWeatherEffectDuration;
            minPauseDuration = config.MinWeatherPauseDuration;
            maxPauseDuration = config.MaxWeatherPauseDuration;
        }

        private void CreateTimer(int minSec, int maxSec)
        {
            timer = new Timer();
            // Elapsed is raised on a thread-pool thread, so the signal and its listeners run off
            // Unity's main thread.
            timer.Elapsed += OnTimedEvent;
            // Durations are in seconds, and Random.Next excludes its upper bound, so min 10 and
            // max 20 give an interval of 10000 to 19999 ms.
            timer.Interval = new Random().Next(minSec * 1000, maxSec * 1000);
            timer.Enabled = true;
        }

        private void OnTimedEvent(System.Object source, System.Timers.ElapsedEventArgs e)
        {
            // Disposing the timer that just fired keeps only one timer live at a time.
            DestroyTimer();

            bool isPause = UpdateWeather();

            if(isPause)
            {
                CreateTimer(minPauseDuration, maxPauseDuration);
            }
            else
            {
                CreateTimer(minEffectDuration, maxEffectDuration);
            }
        }

        private void DestroyTimer()
        {   
            if(timer != null)
            {
                timer.Elapsed -= OnTimedEvent;
                timer.Dispose();
            }
        }


        private bool UpdateWeather()
        {
            // During a pause: show the queued effect and return false, so the next interval uses
            // the effect durations.
            if(lastEffect == WeatherEffect.None)
            {
                WeatherEffect currentEffect = nextEffect;

                WeatherEffectStatusUpdatedSignal.Dispatch(currentEffect, true);

                lastEffect = currentEffect;
                
                return false;
            }

            // During an effect: hide it, queue the other effect, set lastEffect to None and return
            // true, so a pause interval follows.
            WeatherEffectStatusUpdatedSignal.Dispatch(lastEffect, false);
            

            SetNextEffect();

            return true;
        }

        private void SetNextEffect()
        {
            if(lastEffect == WeatherEffect.Rain)
            {
                nextEffect = WeatherEffect.Sun;

            }
            else if(lastEffect == WeatherEffect.Sun)
            {
                nextEffect = WeatherEffect.Rain;
            }

            lastEffect = WeatherEffect.None;
        }
    }
}
