using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.tutorial
{
    /// <summary>
    /// Tutorial progress: the completed tutorial ids (kept in the prefs string), the running
    /// tutorial, the queue of tutorials waiting for it, and the FSMs and guards registered while the
    /// manager builds them.
    /// The prefs string is "version;id,id,...", the ids in the order they were finished.
    /// </summary>
    public class TutorialModel
    {
        private const char VersionSeparator = ';';
        private const char IdSeparator = ',';

        private readonly List<int> completedTutorials = new List<int>();
        private readonly Queue<int> tutorialQueue = new Queue<int>();
        private readonly Dictionary<int, TutorialFSMComponent> fsmsByTutorialId = new Dictionary<int, TutorialFSMComponent>();
        private readonly Dictionary<int, int> tutorialByGuardId = new Dictionary<int, int>();
        private readonly HashSet<int> guardIds = new HashSet<int>();

        public TutorialConfiguration Configuration { get; private set; }

        /// <summary>
        /// The version the saved prefs string was written with; 0 when nothing was saved.
        /// </summary>
        public int TutorialVersion { get; private set; }

        public int CurrentTutorialId { get; private set; }

        public bool FeaturesAreRestricted { get; set; }

        public bool IsTutorialActive
        {
            get { return CurrentTutorialId != -1; }
        }

        /// <summary>
        /// The completed ids written with the configuration's version.
        /// </summary>
        public string TutorialPrefsString
        {
            get
            {
                string prefs = string.Empty;
                for (int i = 0; i < completedTutorials.Count; i++)
                {
                    prefs = GetTutorialPrefsString(completedTutorials[i], Configuration.Version, prefs);
                }
                return prefs;
            }
        }

        public TutorialModel()
        {
            CurrentTutorialId = -1;
        }

        /// <summary>
        /// Reads the completed tutorials and their version from the saved prefs string (empty or
        /// null when nothing was saved).
        /// </summary>
        public void Initialize(TutorialConfiguration configuration, string tutorialSaveString)
        {
            Configuration = configuration;
            completedTutorials.Clear();
            guardIds.Clear();
            ResetModel();

            if (configuration.FSMDefinitions != null)
            {
                foreach (TutorialConfigurationEntry entry in configuration.FSMDefinitions)
                {
                    if (entry.IsTutorialGuard)
                    {
                        guardIds.Add(entry.Id);
                    }
                }
            }

            int version;
            completedTutorials.AddRange(ParsePrefsString(tutorialSaveString, out version));
            TutorialVersion = version;
        }

        /// <summary>
        /// Adds the id to the ids of the prefs string (once) and writes it with the given version.
        /// </summary>
        public static string GetTutorialPrefsString(int id, int version, string prefsString)
        {
            int oldVersion;
            List<int> ids = ParsePrefsString(prefsString, out oldVersion);
            if (!ids.Contains(id))
            {
                ids.Add(id);
            }
            return version.ToString() + VersionSeparator + string.Join(IdSeparator.ToString(), ids.ConvertAll(i => i.ToString()).ToArray());
        }

        public bool IsTutorialCompleted(int id)
        {
            return completedTutorials.Contains(id);
        }

        public bool IsGuardId(int id)
        {
            return guardIds.Contains(id);
        }

        public void StartTutorial(int id)
        {
            CurrentTutorialId = id;
        }

        /// <summary>
        /// Marks the id completed; when it is the running tutorial, no tutorial runs any more.
        /// </summary>
        public void TutorialFinished(int id)
        {
            if (!completedTutorials.Contains(id))
            {
                completedTutorials.Add(id);
            }
            if (CurrentTutorialId == id)
            {
                CurrentTutorialId = -1;
            }
        }

        public void EnqueueTutorialId(int id)
        {
            if (!tutorialQueue.Contains(id))
            {
                tutorialQueue.Enqueue(id);
            }
        }

        /// <summary>
        /// Takes the next waiting tutorial that is not completed yet off the queue; -1 when none.
        /// </summary>
        public int GetNextTutorialIdInQueue()
        {
            while (tutorialQueue.Count > 0)
            {
                int id = tutorialQueue.Dequeue();
                if (!IsTutorialCompleted(id))
                {
                    return id;
                }
            }
            return -1;
        }

        public void RegisterTutorialFSM(int id, TutorialFSMComponent fsm)
        {
            fsmsByTutorialId[id] = fsm;
        }

        public void RegisterTutorialToGuard(int guardId, int tutorialId)
        {
            tutorialByGuardId[guardId] = tutorialId;
        }

        public bool TryGetTutorialForGuardId(int guardId, out int tutorialId)
        {
            return tutorialByGuardId.TryGetValue(guardId, out tutorialId);
        }

        /// <summary>
        /// Null when no FSM was built for the id (it was completed, or its template is missing).
        /// </summary>
        public TutorialFSMComponent GetFSMByTutorialId(int id, bool warnIfMissing)
        {
            TutorialFSMComponent fsm;
            if (fsmsByTutorialId.TryGetValue(id, out fsm) && fsm != null)
            {
                return fsm;
            }
            if (warnIfMissing)
            {
                Debug.LogWarning("No tutorial FSM is registered for tutorial " + id);
            }
            return null;
        }

        /// <summary>
        /// Forgets the running tutorial, the queue and the registered FSMs and guards (they are
        /// built again); the completed tutorials stay.
        /// </summary>
        public void ResetModel()
        {
            CurrentTutorialId = -1;
            FeaturesAreRestricted = false;
            tutorialQueue.Clear();
            fsmsByTutorialId.Clear();
            tutorialByGuardId.Clear();
        }

        private static List<int> ParsePrefsString(string prefsString, out int version)
        {
            List<int> ids = new List<int>();
            version = 0;
            if (string.IsNullOrEmpty(prefsString))
            {
                return ids;
            }

            string[] parts = prefsString.Split(VersionSeparator);
            if (parts.Length != 2 || !int.TryParse(parts[0], out version))
            {
                Debug.LogWarning("Ignoring malformed tutorial prefs string " + prefsString);
                version = 0;
                return ids;
            }
            foreach (string idText in parts[1].Split(new[] { IdSeparator }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                if (int.TryParse(idText, out id) && !ids.Contains(id))
                {
                    ids.Add(id);
                }
            }
            return ids;
        }
    }
}
