/*
 * Drives the tutorial's state machines. On Start it subscribes to quest, connection and level
 * signals, maps each configured tutorial event type to an injected signal, and instantiates one
 * FSM object per configuration entry that isn't yet completed. Signals reach FSMs through
 * RouteSignalToFSMs using the signalsToFsms lists, and quest updates reach them through
 * VerifyQuests using questsToFsms. Starting, queueing and finishing tutorials goes through
 * TutorialModel, whose save string is persisted to account prefs, and feature restrictions are
 * switched on and off around running tutorials. SetInjectionBinder must be called before the first
 * Start, since signal lookup and GetInjectedSingleton use that binder.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.commons;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.network.signal;
using com.elroria.warlands.preferences;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.restriction;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.tutorial.exceptions;
using com.elroria.warlands.uiSystem;
using strange.extensions.injector.api;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.tutorial
{
    public class TutorialFSMManager
    {
        /// <summary>
        /// Per event type, the FSM components to notify when that event's signal fires. It is
        /// filled only through RegisterFSMToSignal and replaced by an empty map on each
        /// InitializeFSMs.
        /// </summary>
        private Dictionary<TutorialEventType, List<TutorialFSMComponent>> signalsToFsms;
        /// <summary>
        /// Per quest id, the FSM components that get QuestStarted while that quest is active. Like
        /// signalsToFsms it is rebuilt empty by InitializeFSMs, so both maps are null until that
        /// has run once.
        /// </summary>
        private Dictionary<int, List<TutorialFSMComponent>> questsToFsms;

        [Inject]
        public TutorialModel TutorialModel { private get; set; }

        [Inject]
        public TutorialCommandModel TutorialCommandModel { private get; set; }

        [Inject]
        public IPreferenceModel PreferenceModel { private get; set; }

        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject]
        public QuestUpdateSignal QuestUpdateSignal { private get; set; }

        [Inject]
        public TutorialIndicatorArrowOffSignal TutorialIndicatorArrowOffSignal { private get; set; }

        [Inject]
        public HideAdvisorSignal HideAdvisorSignal { private get; set; }

        [Inject]
        public TutorialSpotlightOffSignal TutorialSpotlightOffSignal { private get; set; }

        [Inject]
        public ReconnectLohmClientSignal ReconnectLohmClientSignal { private get; set; }

        [Inject]
        public LohmClientConnectionEstablishedSignal ConnectionEstablishedSignal { private get; set; }

        [Inject]
        public LevelLoadedSignal LevelLoadedSignal { private get; set; }

        [Inject]
        public IQuestModelReader QuestModel { private get; set; }
        
        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; } 

        [Inject]
        public CloseHistoryDialogsSignal CloseHistoryDialogsSignal { private get; set; }

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { private get; set; }

        [Inject]
        public TutorialBlockerSignal TutorialBlockerSignal { private get; set; }
        
        [Inject]
        public SavePrefsToServerSignal SavePrefsToServerSignal { private get; set; }

        public bool FsmsInitialized { get; private set; }
        /// <summary>
        /// Set by SetInjectionBinder and used by MapEventTypeToSignals and GetInjectedSingleton.
        /// </summary>
        private IInjectionBinder injectionBinder;
        public bool Started { get; private set; }

        public bool IsTutorialActive { get { return TutorialModel.IsTutorialActive; } }

        /// <summary>
        /// Reconnection steps: a reconnect sets justDisconnected, an established connection turns
        /// it into justReconnected, and the next level load consumes that flag to rebuild the FSMs.
        /// </summary>
        private bool justDisconnected;
        private bool justReconnected;
        /// <summary>
        /// Stops listeners being subscribed twice, because FlushTutorial(true) clears Started and
        /// lets Start run again.
        /// </summary>
        private bool listenersAdded;

        /// <summary>
        /// Parent of every instantiated FSM object, so destroying it in FlushTutorial removes all
        /// of them at once.
        /// </summary>
        private GameObject tutorialObjectParent;

        private TutorialConfiguration configuration { get { return TutorialModel.Configuration; } }

        public void Start()
        {
            // Repeated calls do nothing until FlushTutorial(true) clears Started.
            if (Started)
            {
                return;
            }

            // Listeners and the event-to-signal mapping are set up on the first Start only. A
            // later Start after a flush just rebuilds the FSMs, so no listener is attached twice.
            if (!listenersAdded)
            {
                QuestUpdateSignal.AddListener(VerifyQuests);
                ConnectionEstablishedSignal.AddListener(OnConnectionEstablished);
                LevelLoadedSignal.AddListener(OnLevelLoaded);
            }

            Started = true;
            if (!listenersAdded)
            {
                listenersAdded = true;
                MapEventTypeToSignals(CreateEventToSignalMapping());
            }
            // Runs on every Start that gets this far, creating a fresh parent object and fresh
            // registration maps.
            InitializeFSMs();
        }

        protected void OnDestroy()
        {
        }

        private void OnLevelLoaded(SceneEnum scene)
        {
            // Only a level load that follows a completed reconnect rebuilds the FSMs. Ordinary
            // scene changes leave them as they are.
            if (justReconnected)
            {
                justReconnected = false;

                InitializeFSMs();
            }
        }

        private void OnConnectionEstablished()
        {
            // A connection that wasn't preceded by a reconnect is ignored.
            if (justDisconnected)
            {
                justDisconnected = false;
                justReconnected = true;
            }
        }

        private void OnLohmClientReconnecting()
        {
            justDisconnected = true;
            // Tears the tutorial down at once, while rebuilding waits for the connection and then
            // the next level load.
            FlushTutorial();
        }

        /// <summary>
        /// Hides every tutorial overlay, destroys all FSM objects and resets the model. With
        /// resetStart true it also lets Start run again, and this is the only place Started becomes
        /// false.
        /// </summary>
        public void FlushTutorial(bool resetStart = false)
        {
            CloseHistoryDialogsSignal.Dispatch();
            TutorialIndicatorArrowOffSignal.Dispatch();
            HideAdvisorSignal.Dispatch();
            TutorialSpotlightOffSignal.Dispatch();
            GameObject.Destroy(tutorialObjectParent);
            TutorialModel.ResetModel();
            // The input blocker is switched off as part of the teardown.
            TutorialBlockerSignal.Dispatch(false);
            
            if (resetStart)
            {
                Started = false;
            }
        }

        /// <summary>
        /// Called after every quest update and at the end of InitializeFSMs, so an FSM watching an
        /// already active quest is told at once. Each active quest notifies its FSMs in
        /// registration order and inactive quests are skipped. A quest that stays active is
        /// reported again on every later update.
        /// </summary>
        private void VerifyQuests()
        {
            
            foreach (int questId in questsToFsms.Keys)
            {
                if (QuestModel.IsQuestActive(questId) && questsToFsms.ContainsKey(questId))
                {
                    for (int i = 0; i < questsToFsms[questId].Count; i++)
                    {
                        questsToFsms[questId][i].QuestStarted(questId);
                    }
                }
            }
        }

        #region Event registration

        // This maps all Tutorial Event types with external signals that need to be checked for.
        private Dictionary<TutorialEventType, Type> CreateEventToSignalMapping()
        {
            // Reads the static game configuration directly, not the configuration held by
            // TutorialModel.
            TutorialActionConfiguration config = GameConfigurations.Instance.TutorialConfiguration.ActionConfiguration;
            Dictionary<TutorialEventType, Type> eventToSignalMapping = new EnumDictionary<TutorialEventType, Type>();

            foreach (TutorialActionConfiguration.SignalToFSMEventConfigEntry configurationEntry in config.EventConfigurations)
            {
                // A null signal type is stored as is and rejected later by MapEventTypeToSignals.
                // An event listed twice makes Add throw.
                eventToSignalMapping.Add(configurationEntry.Event, configurationEntry.Signal.Type);
            }

            return eventToSignalMapping;
        }

        public void SetInjectionBinder(IInjectionBinder binder)
        {
            injectionBinder = binder;
        }
        #endregion
        
        #region Event handling

        /// <summary>
        /// Resolves each mapped signal type through the injection binder and attaches one routing
        /// listener per event type. A missing type, or a resolved instance that isn't a BaseSignal,
        /// throws and leaves the remaining entries unmapped.
        /// </summary>
        public void MapEventTypeToSignals( Dictionary<TutorialEventType, Type> eventTypeToSignalMapping )
        {
            foreach( KeyValuePair<TutorialEventType, Type> entry in eventTypeToSignalMapping)
            {
                // We can't find the signal this TutorialEventType corresponds to.
                if( entry.Value == null )
                {
                    throw new EventTypeToSignalMissingMappingException( entry.Key );
                }
                
                // The as cast yields null for any instance that isn't a BaseSignal, and the next
                // check turns that null into an exception.
                IBaseSignal signal = injectionBinder.GetInstance(entry.Value) as BaseSignal;
                
                if( signal == null )
                {
                    throw new InvalidCastException("Could not cast to IBaseSignal!");
                }
                
                // Add a listener method for this particular signal
                AddListenerToSignal(signal, entry.Key);
            }
        }

        /// <summary>
        /// The lambda captures tutorialEventType, so each signal forwards the event it was mapped
        /// to. Nothing in this class removes these listeners.
        /// </summary>
        private void AddListenerToSignal(IBaseSignal signal, TutorialEventType tutorialEventType)
        {
            /*
             * Add a listener to observe the signal. The listener receives the original signal
             * and its arguments, and routes the event type it was registered for.
             */
            signal.AddListener( (originalSignal, objects) =>
            {
                // The signal's own arguments are discarded, so FSMs only learn which event type
                // fired.
                FireExternalEvent(tutorialEventType);
            });
        }

        private void FireExternalEvent(TutorialEventType tutorialEventType)
        {
            RouteSignalToFSMs(tutorialEventType);
        }
        #endregion

        public virtual void InitializeFSMs()
        {
            // Fresh maps discard the registrations of FSMs from any earlier run.
            signalsToFsms = new EnumDictionary<TutorialEventType, List<TutorialFSMComponent>>();
            questsToFsms = new Dictionary<int, List<TutorialFSMComponent>>();
            
            // tutorialObjectParent will be destroyed when the tutorial is flushed
            tutorialObjectParent = new GameObject("TutorialFSMs");
            // Keeps the FSM objects alive across scene loads until FlushTutorial destroys them.
            GameObject.DontDestroyOnLoad(tutorialObjectParent);
            Transform tutorialParent = tutorialObjectParent.transform;

            // Entries are instanced in configuration order. That is also the order in which their
            // StartTutorial calls reach the model, so an earlier entry starts and later ones are
            // queued.
            for (int i = 0; i < configuration.FSMDefinitions.Count; i++)
            {
                InitializeFsm(configuration.FSMDefinitions[i], tutorialParent);
            }

            VerifyQuests();

            FsmsInitialized = true;
        }

        /// <summary>
        /// An entry gets an FSM only if it is not completed itself, and a guard entry also needs
        /// its guarded tutorial to be uncompleted. Example: guard 5 guarding tutorial 3 is
        /// instanced only while neither 5 nor 3 is completed. A guard with TutorialIdToGuard -1
        /// that isn't standalone is never instanced.
        /// </summary>
        private bool ShouldAttemptToInstanceFSM(TutorialConfigurationEntry definition)
        {
            bool dependencyFinished = true;
            if(definition.IsTutorialGuard)
            {
                if(definition.TutorialIdToGuard == -1 && !definition.IsStandalone)
                {
                    // invalid configuration
                    return false;
                }
                dependencyFinished = !TutorialModel.IsTutorialCompleted(definition.TutorialIdToGuard);
            }
            return !TutorialModel.IsTutorialCompleted(definition.Id) && dependencyFinished;
        }

        private void InitializeFsm(TutorialConfigurationEntry definition, Transform fsmObjectParent)
        {
            bool isTutoriaLReviewMode = ShouldAttemptToInstanceFSM(definition);
            if(isTutoriaLReviewMode)
            {
                // Entries without a template get nothing instanced, registered or started.
                if(definition.FsmTemplate == null)
                {
                    return;
                }

                GameObject newFsmObject = GameObject.Instantiate(definition.FsmTemplate);
                // Parenting under the shared object ties this FSM's lifetime to
                // tutorialObjectParent.
                newFsmObject.transform.SetParent(fsmObjectParent);
                
                TutorialFSMComponent fsmComponent = newFsmObject.GetComponent<TutorialFSMComponent>();
                
                if (fsmComponent == null)
                {
                    // A template without the component still works, because a default component is
                    // added.
                    fsmComponent = newFsmObject.AddComponent<TutorialFSMComponent>();                    
                }

                // QuestIdToWatch and TutorialIdToWatch are read from the component after Setup,
                // and -1 means none.
                fsmComponent.Setup(this, definition.Id);
                
                if(fsmComponent.QuestIdToWatch != -1)
                {
                    RegisterFSMToQuest(fsmComponent.QuestIdToWatch, fsmComponent);
                }

                TutorialModel.RegisterTutorialFSM(definition.Id, fsmComponent);

                if(definition.IsTutorialGuard)
                {
                    TutorialModel.RegisterTutorialToGuard(definition.Id, definition.TutorialIdToGuard);
                }

                // watchedCompleted is true when no tutorial is watched or the watched one is
                // completed. dependencyCompleted needs ActiveOnStartup or a completed watched
                // tutorial. Example: TutorialIdToWatch -1 without ActiveOnStartup gives true and
                // false, so a guard entry is enabled but not started, while an ordinary entry
                // stays disabled.
                bool watchedCompleted = fsmComponent.TutorialIdToWatch == -1 || (fsmComponent.TutorialIdToWatch != -1 && TutorialModel.IsTutorialCompleted(fsmComponent.TutorialIdToWatch));
                bool dependencyCompleted = definition.ActiveOnStartup || (fsmComponent.TutorialIdToWatch != -1 && TutorialModel.IsTutorialCompleted(fsmComponent.TutorialIdToWatch));
                
                fsmComponent.EnableFSM(dependencyCompleted || (definition.IsTutorialGuard && watchedCompleted));
                
                // This may only queue the id if an earlier entry already started a tutorial. For a
                // guard id, StartTutorial just enables the FSM.
                if (dependencyCompleted)
                {
                    StartTutorial(fsmComponent.Id);
                }
            }
        }

        /// <summary>
        /// Looks up the TutorialActionSignal that TutorialSystemInitCommand bound to this action
        /// type and dispatches the payload, which runs the bound command. Action types with no
        /// registered signal are ignored.
        /// </summary>
        public virtual void ExecuteActionCommand(TutorialActionType actionType, object payload)
        {
            TutorialActionSignal tutorialActionCommandSignal;

            if (TutorialCommandModel.Actions.TryGetValue(actionType, out tutorialActionCommandSignal))
            {
                tutorialActionCommandSignal.Dispatch(payload);
            }
        }

        #region routing

        /// <summary>
        /// Forwards an event to every FSM registered for it, in registration order. An event type
        /// with no registrations does nothing.
        /// </summary>
        public virtual void RouteSignalToFSMs(TutorialEventType externalSignal)
        {
            List<TutorialFSMComponent> signals;

            if (signalsToFsms.TryGetValue(externalSignal, out signals))
            {
                for( int i = 0; i < signals.Count; i++ )
                {

                    // Under Unity's object equality, destroyed components compare equal to null,
                    // so entries left after a teardown are pruned here. Decrementing i keeps the
                    // next entry from being skipped. Example: [A, destroyed, B] removes index 1, i
                    // goes back to 0, and the loop continues with B at index 1.
                    if (signals[ i ] != null)
                    {
                        signals[i].SendEventFromExternalSignal(externalSignal);
                    }
                    else
                    {
                        signals.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
        #endregion

        #region registration

        /// <summary>
        /// Appends without a duplicate check, so an FSM registered twice for a quest gets
        /// QuestStarted twice. Requires InitializeFSMs to have created the map.
        /// </summary>
        public void RegisterFSMToQuest(int questId, TutorialFSMComponent fsm)
        {
            List<TutorialFSMComponent> quests;

            if( questsToFsms.TryGetValue(questId, out quests))
            {
                quests.Add(fsm);
            }
            else 
            {
                quests = new List<TutorialFSMComponent>();
                quests.Add(fsm);
                questsToFsms.Add(questId, quests);
            }
        }

        /// <summary>
        /// Follows the same rules as RegisterFSMToQuest, for the event types that RouteSignalToFSMs
        /// dispatches.
        /// </summary>
        public void RegisterFSMToSignal(TutorialEventType eventType, TutorialFSMComponent fsm)
        {
            List<TutorialFSMComponent> signals;

            if (signalsToFsms.TryGetValue(eventType, out signals))
            {
                signals.Add(fsm);
            }
            else
            {
                signals = new List<TutorialFSMComponent>();
                signals.Add(fsm);
                signalsToFsms.Add(eventType,signals);
            }
        }

        public void UnregisterFSMFromAllSignals(TutorialFSMComponent fsm)
        {
            foreach (KeyValuePair<TutorialEventType, List<TutorialFSMComponent>> signals in signalsToFsms)
            {
                if (signals.Value.Contains(fsm))
                {
                    // List.Remove drops only the first occurrence, so an FSM registered twice
                    // under one event stays registered once.
                    signals.Value.Remove(fsm);
                }
            }
        }

        public void UnRegisterFSMFromSignal(TutorialEventType eventType, TutorialFSMComponent fsm)
        {
            List<TutorialFSMComponent> signals;

            // An event type that was never registered is a no-op.
            if (signalsToFsms.TryGetValue(eventType, out signals))
            {
                signals.Remove(fsm);
            }
        }

        public void UnregisterFSMFromAllQuests(TutorialFSMComponent fsm)
        {
            foreach (KeyValuePair<int, List<TutorialFSMComponent>> quests in questsToFsms)
            {
                if (quests.Value.Contains(fsm))
                {
                    quests.Value.Remove(fsm);
                }
            }
        }

        public void UnRegisterFSMFromQuest(int questId, TutorialFSMComponent fsm)
        {
            List<TutorialFSMComponent> quests;

            // A quest id that was never registered is a no-op.
            if (questsToFsms.TryGetValue(questId, out quests))
            {
                quests.Remove(fsm);
            }
        }
        #endregion
        #region fsm save state
        /// <summary>
        /// Resolves any binding from the binder handed over by SetInjectionBinder.
        /// </summary>
        public T GetInjectedSingleton<T>()
        {
            return injectionBinder.GetInstance<T>();
        }
        #endregion

        #region backend
        /// <summary>
        /// Marks the tutorial finished, saves the model's save string locally and asks for a server
        /// save, then picks what runs next: the given id, otherwise the next queued id, where -1
        /// means none. Features are unrestricted when the queue is empty, or when the given id is a
        /// guard, because starting a guard never touches restrictions. Example: finishing 3 with
        /// idToStartImmediately -1 and an empty queue lifts all restrictions.
        /// </summary>
        public void TutorialFinished(int id, int idToStartImmediately)
        {
            TutorialModel.TutorialFinished(id);

            //save tutorial state to client pref
            AccountPrefsController.SaveZoneString(PreferenceKey.TutorialSaveState, TutorialModel.TutorialPrefsString);
            PreferenceModel.Save();

            SavePrefsToServerSignal.Dispatch();
            
            if (idToStartImmediately != -1)
            {
                StartTutorial(idToStartImmediately);
                if (TutorialModel.IsGuardId(idToStartImmediately))
                {
                    RestrictFeatures(false);
                }
            }
            else
            {
                idToStartImmediately = TutorialModel.GetNextTutorialIdInQueue();
                if(idToStartImmediately != -1)
                {
                    StartTutorial(idToStartImmediately);
                }
                else
                {
                    RestrictFeatures(false);
                }
            }
        }

        /// <summary>
        /// Guard ids are only enabled and skip both the queue and feature restrictions. Otherwise,
        /// while a tutorial runs the id is queued unless it is the current one, so asking for the
        /// running tutorial again does nothing. When none runs, features are restricted, the FSM is
        /// enabled and sent StartTutorial, and the model records the start even if no FSM was
        /// found.
        /// </summary>
        public void StartTutorial(int idToStart)
        {
            if(TutorialModel.IsGuardId(idToStart))
            {
                TutorialFSMComponent fsm = TutorialModel.GetFSMByTutorialId(idToStart, true);
                if(fsm != null)
                {
                    fsm.EnableFSM(true);
                }
                return;
            }

            if(TutorialModel.IsTutorialActive)
            {
                if(TutorialModel.CurrentTutorialId != idToStart)
                {
                    TutorialModel.EnqueueTutorialId(idToStart);
                }
            }
            else
            {
                RestrictFeatures(true);
            
                TutorialFSMComponent fsm = TutorialModel.GetFSMByTutorialId(idToStart, true);
                if (fsm != null)
                {
                    fsm.EnableFSM(true);
                    fsm.SendEventFromExternalSignal(TutorialEventType.StartTutorial);
                }
                TutorialModel.StartTutorial(idToStart);
            }
        }

        /// <summary>
        /// Sets the model flag and applies the same value to each feature the configuration lists
        /// as restricted while a tutorial runs.
        /// </summary>
        private void RestrictFeatures(bool isRestricted)
        {
            TutorialModel.FeaturesAreRestricted = isRestricted;

            for (int i = 0; i < TutorialModel.Configuration.FeaturesRestrictedWhileTutorialExecutes.Count; i++)
            {
                FeatureRestrictionProvider.SetCustomRestriction(TutorialModel.Configuration.FeaturesRestrictedWhileTutorialExecutes[i], isRestricted);
            }
        }

        /// <summary>
        /// Starts the tutorial this guard protects when the guard is registered, while an empty
        /// guard starts nothing. In both cases registerGuardIdAsFinished stores the guard as
        /// finished. An unregistered, non-empty guard does nothing at all.
        /// </summary>
        public void FinishGuard(int guardId, bool registerGuardIdAsFinished, bool emptyGuard)
        {
            int tutorialId = -1;
            bool guardRegistered = TutorialModel.TryGetTutorialForGuardId(guardId, out tutorialId);
            if(guardRegistered || emptyGuard)
            {
                if(!emptyGuard)
                {
                    StartTutorial(tutorialId);
                }
                if(registerGuardIdAsFinished)
                {
                    SaveGuardFinished(guardId);
                }
            }
        }

        /// <summary>
        /// Marks the guard finished in the model and saves prefs locally. No server save signal is
        /// dispatched here.
        /// </summary>
        private void SaveGuardFinished(int guardId)
        {
            TutorialModel.TutorialFinished(guardId);
            //save tutorial state to client pref
            AccountPrefsController.SaveZoneString(PreferenceKey.TutorialSaveState, TutorialModel.TutorialPrefsString);
            PreferenceModel.Save();
        }

        /// <summary>
        /// Overwrites the saved tutorial state with the configuration's all-finished string and
        /// leaves the in-memory TutorialModel unchanged.
        /// </summary>
        public void FinishAllTutorials()
        {
            AccountPrefsController.SaveZoneString(PreferenceKey.TutorialSaveState, TutorialModel.Configuration.GetFinishedTutorialPrefsString());
        }
        #endregion
    }
}
