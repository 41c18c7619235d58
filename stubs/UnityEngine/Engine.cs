// Stand-in for Unity's engine (UnityEngine): the frame loop that Unity runs around the scripts. It
// calls Awake, then Start, on every behaviour, then each frame Update and OnGUI on the behaviours of
// active objects, by name as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const int iFramesPerSecond = 10;

        // Every object of the scene, in the order it was made.
        public static readonly List<GameObject> aObjects = new List<GameObject>();

        private static int iFrame;

        // Raised by each new object or component, so that the cached receivers are found again.
        internal static int iVersion;
        private static int iReceiversVersion = -1;
        private static readonly Dictionary<string, List<MonoBehaviour>> aReceivers = new Dictionary<string, List<MonoBehaviour>>();
        private static readonly Dictionary<(Type, string, bool), MethodInfo> aMethods = new Dictionary<(Type, string, bool), MethodInfo>();

        /// <summary>
        /// Starts over with an empty scene and reads PlayerPrefs from their file.
        /// </summary>
        public static void Reset()
        {
            aObjects.Clear();
            iVersion++;
            iFrame = 0;
            Time.time = 0f;
            AudioListener.volume = 1f;
            Input.mousePosition = new Vector3(0, 0, 0);
            GUI.tooltip = string.Empty;
            GUI.aControls.Clear();
            PlayerPrefs.Load();
        }

        /// <summary>
        /// Awake on every behaviour, then Start, then the first frame at time 0.
        /// </summary>
        public static void Begin()
        {
            List<MonoBehaviour> aBehaviours = Behaviours().ToList();
            foreach (MonoBehaviour oBehaviour in aBehaviours)
            {
                Call(oBehaviour, "Awake");
            }
            foreach (MonoBehaviour oBehaviour in aBehaviours)
            {
                Call(oBehaviour, "Start");
            }
            Frame();
        }

        /// <summary>
        /// Runs fSeconds of game time in frames.
        /// </summary>
        public static void Wait(float fSeconds)
        {
            int iFrames = Mathf.RoundToInt(fSeconds * iFramesPerSecond);
            for (int i = 0; i < iFrames; i++)
            {
                iFrame++;
                Time.time = (float)iFrame / iFramesPerSecond;
                Frame();
            }
        }

        private static void Frame()
        {
            CallAll("Update");
            DrawGUI();
        }

        /// <summary>
        /// One OnGUI pass; the controls it draws replace the last pass's.
        /// </summary>
        public static void DrawGUI()
        {
            GUI.aControls.Clear();
            GUI.tooltip = string.Empty;
            GUI.bInOnGUI = true;
            CallAll("OnGUI");
            GUI.bInOnGUI = false;
        }

        /// <summary>
        /// As in Unity, an inactive or non-interactable button ignores the click.
        /// </summary>
        public static bool Click(Button buttClicked)
        {
            if (!buttClicked.gameObject.activeInHierarchy || !buttClicked.enabled || !buttClicked.interactable)
            {
                return false;
            }
            buttClicked.onClick.Invoke();
            return true;
        }

        /// <summary>
        /// Calls the method on each enabled behaviour of an active object that has it.
        /// </summary>
        private static void CallAll(string sMethod)
        {
            if (iReceiversVersion != iVersion)
            {
                aReceivers.Clear();
                iReceiversVersion = iVersion;
            }
            if (!aReceivers.TryGetValue(sMethod, out List<MonoBehaviour> aFound))
            {
                aFound = Behaviours().Where(b => FindMethod(b.GetType(), sMethod, false) != null).ToList();
                aReceivers[sMethod] = aFound;
            }
            foreach (MonoBehaviour oBehaviour in aFound)
            {
                // Checked at the call, since an earlier behaviour may have just hidden this one.
                if (oBehaviour.enabled && oBehaviour.gameObject.activeInHierarchy)
                {
                    Call(oBehaviour, sMethod);
                }
            }
        }

        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            return aObjects.SelectMany(o => o.aComponents.OfType<MonoBehaviour>());
        }

        private static void Call(MonoBehaviour oBehaviour, string sMethod)
        {
            FindMethod(oBehaviour.GetType(), sMethod, false)?.Invoke(oBehaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>
        /// The method of that name, private ones too, taking the argument when there is one, else
        /// none.
        /// </summary>
        internal static MethodInfo FindMethod(Type type, string sMethod, bool bArgument)
        {
            if (!aMethods.TryGetValue((type, sMethod, bArgument), out MethodInfo oMethod))
            {
                oMethod = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == sMethod && m.GetParameters().Length <= (bArgument ? 1 : 0))
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
                aMethods[(type, sMethod, bArgument)] = oMethod;
            }
            return oMethod;
        }
    }
}
