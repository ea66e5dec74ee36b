// The engine's part of running the game, and no more: it makes the start scene's root object
// (a GameObject carrying GameStrangeContextView, whose Awake starts the root context, with the UI
// canvas under it, made again when the start scene loads again), runs the engine stand-in's frames
// at about real time, and feeds each line of standard input to the debug console as a typed
// command (`back` presses the device's back button), until `quit` or the end of input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using Opencoding.CommandHandlerSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

namespace Host
{
    public static class Program
    {
        public const string QuitCommand = "quit";
        /// <summary>Presses the device's back button (the Escape key) for the next frame.</summary>
        public const string BackCommand = "back";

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

                EngineLoop.RunFrame();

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
        /// The start scene's objects, as the engine makes them when it loads that scene: the root
        /// object with the project's ContextView, whose Awake starts the root context.
        /// </summary>
        public static GameStrangeContextView StartScene()
        {
            GameObject root = new GameObject("GameStrangeContextView");
            GameStrangeContextView view = root.AddComponent<GameStrangeContextView>();
            // The start scene's UI canvas; its view builds the layers under it.
            GameObject canvas = new GameObject("Canvas");
            canvas.transform.SetParent(root.transform, false);
            canvas.AddComponent<CanvasView>();
            // Loading the start scene again (an app restart) makes its objects again.
            SceneManager.sceneLoaded -= MakeStartSceneAgain;
            SceneManager.sceneLoaded += MakeStartSceneAgain;
            return view;
        }

        private static void MakeStartSceneAgain(Scene scene, LoadSceneMode mode)
        {
            if (scene.buildIndex == 0)
            {
                StartScene();
            }
        }

        /// <summary> One typed line: a host line (quit, back) or a debug console command. </summary>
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
