/*
 * Reads one configuration asset, turns its active config entries into IStrangeConfig instances,
 * and runs their four setup steps over the shared injection, command and mediation binders. It
 * then turns each active init entry into a one-shot sequence on a private signal and fires it. All
 * type references go through ResolveType, and all entries go through IsActive, before anything is
 * created or bound. A failing step or command is logged and the loop goes on, so one broken entry
 * does not stop the rest of start-up.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.configuration;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;
using strange.extensions.signal.impl;
using TypeReferences;
using UnityEngine;

namespace com.elroria.warlands.startup.strange
{
    /// <summary>
    /// Runs once when the root context has launched. Reads StrangeGameConfiguration, keeps the
    /// entries that are active for this build and platform, sets up every config (injection,
    /// command, mediator bindings, then the custom things, each step over all configs), and then
    /// runs the init commands with their sub-commands in the configuration's order.
    /// </summary>
    public class InitializeStrangeGameCommand : Command
    {
        /// <summary>
        /// Resources.Load path, so the asset must lie directly under a Resources folder with this
        /// name.
        /// </summary>
        public const string ConfigurationPath = "StrangeGameConfiguration";

        /// <summary>
        /// injectionBinder and commandBinder come injected from the StrangeIoC Command base; only
        /// the mediation binder is added here.
        /// </summary>
        [Inject]
        public IMediationBinder MediationBinder { private get; set; }

        public override void Execute()
        {
            StrangeGameConfiguration configuration = Resources.Load<StrangeGameConfiguration>(ConfigurationPath);
            // Without the asset nothing is bound and no init command runs.
            if (configuration == null || configuration.StrangeIoCConfigEntries == null)
            {
                Debug.LogError("InitializeStrangeGameCommand: no " + ConfigurationPath + " configuration found");
                return;
            }

            List<IStrangeConfig> configs = CreateConfigs(configuration.StrangeIoCConfigEntries);

            // Each step runs over every config before the next step starts, so a config's command
            // or custom setup can use injection bindings made by configs listed after it.
            foreach (IStrangeConfig config in configs)
            {
                // Run catches and logs, so a config that throws still lets the remaining configs
                // finish this step.
                Run(config, "SetupBindings", () => config.SetupBindings(injectionBinder));
            }
            foreach (IStrangeConfig config in configs)
            {
                Run(config, "SetupCommandBindings", () => config.SetupCommandBindings(commandBinder));
            }
            foreach (IStrangeConfig config in configs)
            {
                Run(config, "SetupMediatorBindings", () => config.SetupMediatorBindings(MediationBinder));
            }
            foreach (IStrangeConfig config in configs)
            {
                Run(config, "SetupCustomThings", () => config.SetupCustomThings(injectionBinder, commandBinder));
            }
            Debug.Log("Strange configs set up: " + string.Join(", ", configs.ConvertAll(config => config.GetType().Name)));

            if (configuration.StrangeIoCInitEntries != null)
            {
                RunInitCommands(configuration.StrangeIoCInitEntries);
            }
        }

        private List<IStrangeConfig> CreateConfigs(StrangeIoCConfigEntry[] entries)
        {
            List<IStrangeConfig> configs = new List<IStrangeConfig>();
            foreach (StrangeIoCConfigEntry entry in entries)
            {
                // Inactive entries are skipped before their type is resolved, so they log no
                // warning.
                if (!IsActive(entry.ActiveInDebugBuild, entry.ActiveInReleaseBuild, entry.ActiveInStandalone, entry.ActiveOnIos,
                        entry.ActiveOnAndroid, entry.ActiveOnWindowsPhone, entry.ActiveInWebPlayer))
                {
                    continue;
                }
                Type type = ResolveType(entry.StrangeIoCConfig, typeof(IStrangeConfig), "config");
                if (type != null)
                {
                    // Created with Activator, not through the injector, so a config needs a public
                    // parameterless constructor and receives no injections.
                    configs.Add((IStrangeConfig)Activator.CreateInstance(type));
                }
            }
            return configs;
        }

        /// <summary>
        /// Each init command and its sub-commands form one sequence of their own: a sub-command
        /// waits for its init command, a retained init command does not hold up the next entry.
        /// </summary>
        private void RunInitCommands(StrangeIoCInitEntry[] entries)
        {
            foreach (StrangeIoCInitEntry entry in entries)
            {
                if (!IsActive(entry.ActiveInDebugBuild, entry.ActiveInReleaseBuild, entry.ActiveInStandalone, entry.ActiveOnIos,
                        entry.ActiveOnAndroid, entry.ActiveOnWindowsPhone, entry.ActiveInWebPlayer))
                {
                    continue;
                }
                Type commandType = ResolveType(entry.StrangeIocInitConfig, typeof(IStrangeInitCommand), "init command");
                if (commandType == null)
                {
                    continue;
                }

                // A fresh signal per entry keeps each sequence apart; with Once the binding is
                // dropped after its single dispatch.
                Signal initSignal = new Signal();
                // InSequence makes each bound command wait until the one before it has finished or
                // been released, so a retained init command holds back its own sub-commands only.
                ICommandBinding binding = commandBinder.Bind(initSignal).InSequence().Once();
                binding.To(commandType);
                string names = commandType.Name;
                if (entry.SubInitCommands != null)
                {
                    foreach (ClassTypeReference subCommand in entry.SubInitCommands)
                    {
                        Type subCommandType = ResolveType(subCommand, typeof(IStrangeInitSubCommand), "init sub-command");
                        if (subCommandType != null)
                        {
                            // Sub-commands run in list order; one that does not resolve is left
                            // out and the others still run.
                            binding.To(subCommandType);
                            names += " > " + subCommandType.Name;
                        }
                    }
                }

                Debug.Log("Running init command " + names);
                try
                {
                    // Dispatch runs the sequence up to the first retained command; catching here
                    // lets the later entries still run.
                    initSignal.Dispatch();
                }
                catch (Exception e)
                {
                    // The line above names the command that failed.
                    Debug.LogException(e);
                }
            }
        }

        private static void Run(IStrangeConfig config, string step, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                // The first line names the config and step, the second keeps the stack trace.
                Debug.LogError(config.GetType().Name + "." + step + " failed: " + e.Message);
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// Null, with a warning, when the named class is not in this build or is of the wrong kind.
        /// </summary>
        private static Type ResolveType(ClassTypeReference reference, Type expected, string kind)
        {
            Type type = reference != null ? reference.Type : null;
            // Interfaces also count as abstract, so a reference to IStrangeConfig itself or to an
            // abstract base such as AStrangeConfig is rejected, since neither can be created.
            if (type == null || !expected.IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogWarning("Skipping " + kind + " " + reference + ": its type does not resolve to an " + expected.Name);
                return null;
            }
            return type;
        }

        private static bool IsActive(bool debugBuild, bool releaseBuild, bool standalone, bool ios, bool android,
            bool windowsPhone, bool webPlayer)
        {
            // The build kind is checked first: in a release build with ActiveInReleaseBuild false,
            // the entry is off on every platform.
            if (!(Debug.isDebugBuild ? debugBuild : releaseBuild))
            {
                return false;
            }
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                    return ios;
                case RuntimePlatform.Android:
                    return android;
                // All three Windows Store player targets share the one windowsPhone flag.
                case RuntimePlatform.WSAPlayerX86:
                case RuntimePlatform.WSAPlayerX64:
                case RuntimePlatform.WSAPlayerARM:
                    return windowsPhone;
                case RuntimePlatform.WebGLPlayer:
                    return webPlayer;
                default:
                    // The editor and the desktop players.
                    return standalone;
            }
        }
    }
}
