// The engine's part of running the game, and no more: it makes the start scene's objects (from
// Resources/Scenes/Init.json: the root object carrying GameStrangeContextView, whose Awake starts
// the root context, with the UI canvas under it, the audio player, the loading screen ...), runs the
// engine stand-in's frames at about real time, and feeds each line of standard input to the debug
// console as a typed command (`back` presses the device's back button, `pause` and `resume` send
// the application to the background and back; `tap`, `type`, `touch`, `longtap` and `drag` are the
// screen's input, see Taps), until `quit` or the end of input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using com.elroria.warlands.startup;
using Opencoding.CommandHandlerSystem;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Host
{
    public static class Program
    {
        public const string QuitCommand = "quit";
        /// <summary>Presses the device's back button (the Escape key) for the next frame.</summary>
        public const string BackCommand = "back";
        /// <summary>Sends the application to the background: no frames run until `resume`.</summary>
        public const string PauseCommand = "pause";
        /// <summary>Brings the application back from the background.</summary>
        public const string ResumeCommand = "resume";
        /// <summary>The start scene, the first of the build (SceneEnum.Init).</summary>
        public const string StartSceneName = "Init";

        /// <summary>True between `pause` and `resume`: the engine runs no frames in the background.</summary>
        private static bool paused;

        public static int Main(string[] args)
        {
            ConcurrentQueue<string> typedLines = new ConcurrentQueue<string>();
            bool inputEnded = false;
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    typedLines.Enqueue(line);
                }
                inputEnded = true;
            });
            reader.IsBackground = true;

            StartScene();
            reader.Start();

            Stopwatch clock = Stopwatch.StartNew();
            double nextFrame = 0;
            while (!EngineLoop.QuitRequested)
            {
                // Lines run on this thread, between frames, as the engine runs the console.
                bool ended = inputEnded;
                string line;
                while (!EngineLoop.QuitRequested && typedLines.TryDequeue(out line))
                {
                    RunTypedLine(line.Trim());
                }
                if (EngineLoop.QuitRequested || (ended && typedLines.IsEmpty))
                {
                    break;
                }

                if (!paused)
                {
                    EngineLoop.RunFrame();
                }

                nextFrame += EngineLoop.FrameSeconds;
                double wait = nextFrame - clock.Elapsed.TotalSeconds;
                if (wait > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
                }
            }

            // Quitting ends the scene: every object is destroyed, the root context with it.
            EngineLoop.Reset();
            return 0;
        }

        /// <summary>
        /// The start scene's objects, as the engine makes them when it starts: among them the root
        /// object with the project's ContextView, whose Awake starts the root context.
        /// </summary>
        public static GameStrangeContextView StartScene()
        {
            paused = false;
            EngineLoop.LoadFirstScene(StartSceneName);
            return UnityEngine.Object.FindObjectOfType<GameStrangeContextView>();
        }

        /// <summary> One typed line: a host line (quit, back, pause, resume, the input of Taps) or a debug console command. </summary>
        public static void RunTypedLine(string line)
        {
            if (line.Length == 0)
            {
                return;
            }
            if (string.Equals(line, QuitCommand, StringComparison.OrdinalIgnoreCase))
            {
                Application.Quit();
                return;
            }
            if (string.Equals(line, BackCommand, StringComparison.OrdinalIgnoreCase))
            {
                Input.PressKey(KeyCode.Escape);
                return;
            }
            if (string.Equals(line, PauseCommand, StringComparison.OrdinalIgnoreCase) || string.Equals(line, ResumeCommand, StringComparison.OrdinalIgnoreCase))
            {
                paused = string.Equals(line, PauseCommand, StringComparison.OrdinalIgnoreCase);
                EngineLoop.PauseApplication(paused);
                return;
            }
            if (Taps.Run(line))
            {
                return;
            }
            try
            {
                // The console itself reports a line that names no command.
                CommandHandlers.HandleCommand(line);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
