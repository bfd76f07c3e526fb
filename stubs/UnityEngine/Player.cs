// The stand-in engine's host side, not a Unity type: the scene, the player loop and the device,
// which the example and the tests drive as Unity's player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Player
    {
        private const double TIME_EPSILON = 1e-6;

        private static readonly List<GameObject> s_ltObjects = new List<GameObject>();
        private static readonly List<Coroutine> s_ltCoroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, double>> s_ltDestroys = new List<KeyValuePair<Object, double>>();
        private static readonly Dictionary<string, Object> s_dicResources = new Dictionary<string, Object>();
        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_dicMethods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        private static readonly StringBuilder s_sbText = new StringBuilder();

        internal static double s_dTime;
        internal static float s_fDeltaTime;
        internal static int s_nFrameCount;
        internal static bool s_bMouseButtonLast;

        public static string deviceModel;
        public static string graphicsDeviceVendor;
        public static int screenWidth;
        public static int screenHeight;
        public static Vector3 mousePosition;
        public static bool mouseButton;
        public static RuntimePlatform platform;

        /// <summary>
        /// The text that OnGUI drew in the last frame, a line for each label or button.
        /// </summary>
        public static string guiText { get; private set; }

        public static bool isQuit { get; private set; }

        /// <summary>
        /// How many times Resources.UnloadUnusedAssets ran.
        /// </summary>
        public static int assetUnloads { get; internal set; }

        static Player()
        {
            Reset();
        }

        /// <summary>
        /// Runs one frame: the clock, Start, FixedUpdate, Update, the coroutines that are due,
        /// OnGUI, then the destroys that are due.
        /// </summary>
        public static void Step(float fDeltaTime)
        {
            s_dTime += fDeltaTime;
            s_fDeltaTime = fDeltaTime;
            s_nFrameCount++;
            foreach (Component iComponent in ActiveComponents())
            {
                if (!iComponent.m_bStarted && iComponent.m_bAwoken && IsLive(iComponent))
                {
                    iComponent.m_bStarted = true;
                    IEnumerator iRoutine = Send(iComponent, "Start", null) as IEnumerator;
                    if (iRoutine != null)
                    {
                        StartCoroutine((MonoBehaviour)iComponent, iRoutine);
                    }
                }
            }
            // FixedUpdate runs exactly once for each Step, whatever fDeltaTime is. Unity instead
            // runs it zero or more times a frame on its fixed timestep. OnGUI also runs once here,
            // where Unity calls it for each GUI event, layout and repaint at least.
            SendToStarted("FixedUpdate");
            SendToStarted("Update");
            ResumeCoroutines();
            s_sbText.Length = 0;
            SendToStarted("OnGUI");
            guiText = s_sbText.ToString();
            DestroyDue();
            s_bMouseButtonLast = mouseButton;
        }

        /// <summary>
        /// Empties the scene, the built-in resources and the clock, and puts the device back as it
        /// was; no script hears of it.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject iObject in s_ltObjects)
            {
                iObject.m_bDestroyed = true;
                iObject.m_ltComponents.ForEach(c => c.m_bDestroyed = true);
            }
            s_ltObjects.Clear();
            s_ltCoroutines.Clear();
            s_ltDestroys.Clear();
            s_dicResources.Clear();
            s_sbText.Length = 0;
            s_dTime = 0;
            s_fDeltaTime = 0;
            s_nFrameCount = 0;
            s_bMouseButtonLast = false;
            deviceModel = "Stand-in Device";
            graphicsDeviceVendor = "Stand-in";
            screenWidth = 1280;
            screenHeight = 720;
            mousePosition = Vector3.zero;
            mouseButton = false;
            platform = RuntimePlatform.LinuxPlayer;
            guiText = string.Empty;
            isQuit = false;
            assetUnloads = 0;
        }

        /// <summary>
        /// Puts an asset among the player's built-in resources. A GameObject leaves the scene and
        /// becomes a prefab, which only its copies bring back.
        /// </summary>
        public static void AddResource(string strPath, Object iAsset)
        {
            s_dicResources[strPath] = iAsset;
            GameObject iPrefab = iAsset as GameObject;
            if ((object)iPrefab != null)
            {
                iPrefab.m_bAsset = true;
                Unregister(iPrefab);
            }
        }

        /// <summary>
        /// The first object of the scene with that name, or null.
        /// </summary>
        public static GameObject Find(string strName)
        {
            return s_ltObjects.Find(o => o.name == strName);
        }

        /// <summary>
        /// Destroys every object that DontDestroyOnLoad did not keep, then sends
        /// OnLevelWasLoaded.
        /// </summary>
        public static void LoadLevel(int nLevel)
        {
            // No level's objects are brought in. Only the scene's root objects that
            // DontDestroyOnLoad did not keep are destroyed, with their children, and
            // OnLevelWasLoaded follows. Unity goes on to load the new level's objects.
            foreach (GameObject iObject in s_ltObjects.ToArray())
            {
                if ((object)iObject.transform.parent == null && !iObject.m_bKeepOnLoad)
                {
                    DestroyNow(iObject);
                }
            }
            SendToAll("OnLevelWasLoaded", nLevel);
        }

        public static void Pause(bool bPaused)
        {
            SendToAll("OnApplicationPause", bPaused);
        }

        public static void Focus(bool bFocus)
        {
            SendToAll("OnApplicationFocus", bFocus);
        }

        internal static void Quit()
        {
            if (!isQuit)
            {
                isQuit = true;
                SendToAll("OnApplicationQuit", null);
            }
        }

        internal static void DrawText(string strText)
        {
            s_sbText.Append(s_sbText.Length > 0 ? "\n" : string.Empty).Append(strText);
        }

        internal static Object LoadResource(string strPath)
        {
            Object iAsset;
            return s_dicResources.TryGetValue(strPath, out iAsset) ? iAsset : null;
        }

        internal static void Register(GameObject iObject)
        {
            s_ltObjects.Add(iObject);
        }

        private static void Unregister(GameObject iObject)
        {
            s_ltObjects.Remove(iObject);
            foreach (Transform iChild in iObject.transform.m_ltChildren)
            {
                Unregister(iChild.gameObject);
            }
        }

        internal static List<T> FindActive<T>() where T : Component
        {
            return ActiveComponents().FindAll(c => c is T).ConvertAll(c => (T)c);
        }

        internal static GameObject GameObjectOf(Object iObject)
        {
            return iObject as GameObject ?? ((Component)iObject).gameObject;
        }

        #region messages

        private static List<Component> ActiveComponents()
        {
            List<Component> ltComponents = new List<Component>();
            foreach (GameObject iObject in s_ltObjects)
            {
                if (iObject.activeInHierarchy)
                {
                    ltComponents.AddRange(iObject.m_ltComponents);
                }
            }
            return ltComponents;
        }

        private static bool IsEnabled(Component iComponent)
        {
            Behaviour iBehaviour = iComponent as Behaviour;
            return (object)iBehaviour == null || iBehaviour.enabled;
        }

        private static bool IsLive(Component iComponent)
        {
            return !iComponent.m_bDestroyed && IsEnabled(iComponent) && iComponent.m_iGameObject.activeInHierarchy;
        }

        private static void SendToStarted(string strMethod)
        {
            foreach (Component iComponent in ActiveComponents())
            {
                if (iComponent.m_bStarted && IsLive(iComponent))
                {
                    Send(iComponent, strMethod, null);
                }
            }
        }

        private static void SendToAll(string strMethod, object iArg)
        {
            foreach (Component iComponent in ActiveComponents())
            {
                if (iComponent.m_bAwoken && IsLive(iComponent))
                {
                    Send(iComponent, strMethod, iArg);
                }
            }
        }

        /// <summary>
        /// Calls the method of that name, found on the script's class or a base class, private
        /// ones included. A method with one parameter gets the argument; an animation event gives
        /// it the event, its string, its int or its float, as the parameter asks.
        /// </summary>
        internal static object Send(Component iComponent, string strMethod, object iArg)
        {
            MethodInfo iMethod = FindMethod(iComponent.GetType(), strMethod);
            if (iMethod == null || iComponent.m_bDestroyed)
            {
                return null;
            }
            object[] iArgs = null;
            ParameterInfo[] iParams = iMethod.GetParameters();
            if (iParams.Length == 1)
            {
                Type tParam = iParams[0].ParameterType;
                AnimationEvent iEvent = iArg as AnimationEvent;
                if (iEvent != null && tParam != typeof(AnimationEvent))
                {
                    iArg = tParam == typeof(string) ? iEvent.stringParameter
                        : tParam == typeof(int) ? iEvent.intParameter
                        : tParam == typeof(float) ? (object)iEvent.floatParameter : null;
                }
                if (iArg == null && tParam.IsValueType)
                {
                    iArg = Activator.CreateInstance(tParam);
                }
                iArgs = new object[] { iArg };
            }
            try
            {
                return iMethod.Invoke(iComponent, iArgs);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            catch (ArgumentException e)
            {
                Debug.LogError(e);
            }
            return null;
        }

        private static MethodInfo FindMethod(Type tType, string strMethod)
        {
            KeyValuePair<Type, string> iKey = new KeyValuePair<Type, string>(tType, strMethod);
            MethodInfo iMethod;
            if (!s_dicMethods.TryGetValue(iKey, out iMethod))
            {
                const BindingFlags FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = tType; t != null && iMethod == null; t = t.BaseType)
                {
                    iMethod = Array.Find(t.GetMethods(FLAGS), m => m.Name == strMethod && !m.IsGenericMethod && m.GetParameters().Length <= 1);
                }
                s_dicMethods[iKey] = iMethod;
            }
            return iMethod;
        }

        /// <summary>
        /// Awake once, then OnEnable when the script is enabled.
        /// </summary>
        internal static void Awaken(Component iComponent)
        {
            if (!iComponent.m_bAwoken)
            {
                iComponent.m_bAwoken = true;
                Send(iComponent, "Awake", null);
            }
            if (IsLive(iComponent))
            {
                Send(iComponent, "OnEnable", null);
            }
        }

        /// <summary>
        /// Wakes or disables the tree below the object when it became active or inactive.
        /// </summary>
        internal static void OnActiveChanged(GameObject iObject, bool bWasActive)
        {
            if (bWasActive != iObject.activeInHierarchy)
            {
                Propagate(iObject, !bWasActive);
            }
        }

        private static void Propagate(GameObject iObject, bool bActive)
        {
            foreach (Component iComponent in iObject.m_ltComponents.ToArray())
            {
                if (bActive)
                {
                    Awaken(iComponent);
                }
                else
                {
                    if (iComponent.m_bAwoken && IsEnabled(iComponent))
                    {
                        Send(iComponent, "OnDisable", null);
                    }
                    StopCoroutines(iComponent);
                }
            }
            foreach (Transform iChild in iObject.transform.m_ltChildren.ToArray())
            {
                if (iChild.gameObject.m_bActiveSelf)
                {
                    Propagate(iChild.gameObject, bActive);
                }
            }
        }

        #endregion

        #region coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour iOwner, IEnumerator iRoutine)
        {
            Coroutine iCoroutine = new Coroutine(iOwner, iRoutine);
            if (!iOwner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + iOwner.name + "' is inactive!");
            }
            else if (Advance(iCoroutine))
            {
                s_ltCoroutines.Add(iCoroutine);
            }
            return iCoroutine;
        }

        /// <summary>
        /// Runs the routine to its next yield; false once it has ended.
        /// </summary>
        private static bool Advance(Coroutine iCoroutine)
        {
            try
            {
                if (!iCoroutine.m_iRoutine.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return false;
            }
            // Only WaitForSeconds delays a routine. Any other yielded value, a nested Coroutine
            // included, lets the routine go on in the next frame's coroutine pass. Unity waits for
            // a nested routine to end before resuming the outer one.
            WaitForSeconds iWait = iCoroutine.m_iRoutine.Current as WaitForSeconds;
            iCoroutine.m_nFrame = s_nFrameCount;
            iCoroutine.m_dResumeTime = iWait == null ? 0 : s_dTime + iWait.m_fSeconds;
            return true;
        }

        /// <summary>
        /// A routine goes on in a later frame than it yielded in, once its wait has passed; it
        /// ends with its object's deactivation or destruction.
        /// </summary>
        private static void ResumeCoroutines()
        {
            foreach (Coroutine iCoroutine in s_ltCoroutines.ToArray())
            {
                if (iCoroutine.m_bDone)
                {
                    continue;
                }
                if (iCoroutine.m_iOwner.m_bDestroyed || !iCoroutine.m_iOwner.gameObject.activeInHierarchy)
                {
                    iCoroutine.m_bDone = true;
                }
                else if (s_nFrameCount > iCoroutine.m_nFrame && s_dTime >= iCoroutine.m_dResumeTime - TIME_EPSILON)
                {
                    iCoroutine.m_bDone = !Advance(iCoroutine);
                }
            }
            s_ltCoroutines.RemoveAll(c => c.m_bDone);
        }

        private static void StopCoroutines(Component iOwner)
        {
            s_ltCoroutines.ForEach(c => c.m_bDone |= ReferenceEquals(c.m_iOwner, iOwner));
        }

        #endregion

        #region destroy and instantiate

        internal static void ScheduleDestroy(Object iObject, float fDelay)
        {
            if ((object)iObject != null)
            {
                s_ltDestroys.Add(new KeyValuePair<Object, double>(iObject, s_dTime + fDelay));
            }
        }

        private static void DestroyDue()
        {
            Predicate<KeyValuePair<Object, double>> fnDue = d => d.Value <= s_dTime + TIME_EPSILON;
            List<KeyValuePair<Object, double>> ltDue = s_ltDestroys.FindAll(fnDue);
            s_ltDestroys.RemoveAll(fnDue);
            ltDue.ForEach(d => DestroyNow(d.Key));
        }

        /// <summary>
        /// OnDisable and OnDestroy for the scripts of the object's tree, which then leaves the
        /// scene.
        /// </summary>
        private static void DestroyNow(Object iObject)
        {
            if (iObject.m_bDestroyed)
            {
                return;
            }
            GameObject iGameObject = iObject as GameObject;
            Component iComponent = iObject as Component;
            if ((object)iGameObject != null)
            {
                bool bActive = iGameObject.activeInHierarchy;
                Transform iParent = iGameObject.transform.parent;
                if ((object)iParent != null)
                {
                    iParent.m_ltChildren.Remove(iGameObject.transform);
                }
                DestroyTree(iGameObject, bActive);
            }
            else if ((object)iComponent == null)
            {
                iObject.m_bDestroyed = true;
            }
            else if (!(iComponent is Transform))
            {
                DestroyComponent(iComponent, iComponent.m_iGameObject.activeInHierarchy);
                iComponent.m_iGameObject.m_ltComponents.Remove(iComponent);
            }
        }

        private static void DestroyTree(GameObject iObject, bool bActive)
        {
            foreach (Component iComponent in iObject.m_ltComponents.ToArray())
            {
                DestroyComponent(iComponent, bActive);
            }
            foreach (Transform iChild in iObject.transform.m_ltChildren.ToArray())
            {
                DestroyTree(iChild.gameObject, bActive && iChild.gameObject.m_bActiveSelf);
            }
            iObject.m_bDestroyed = true;
            s_ltObjects.Remove(iObject);
        }

        private static void DestroyComponent(Component iComponent, bool bActive)
        {
            if (bActive && iComponent.m_bAwoken && IsEnabled(iComponent))
            {
                Send(iComponent, "OnDisable", null);
            }
            if (iComponent.m_bAwoken)
            {
                Send(iComponent, "OnDestroy", null);
            }
            StopCoroutines(iComponent);
            iComponent.m_bDestroyed = true;
        }

        /// <summary>
        /// Copies the original's tree. A field that points into the tree, alone, in an array or in
        /// a list, points to the copy; the copy wakes as a new object does.
        /// </summary>
        internal static Object Clone(Object iOriginal, Vector3 v3Position, Quaternion qRotation)
        {
            GameObject iSource = GameObjectOf(iOriginal);
            Dictionary<Object, Object> dicCopies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject iCopy = CopyTree(iSource, dicCopies);
            iCopy.name = iSource.name + "(Clone)";
            iCopy.transform.localPosition = v3Position;
            iCopy.transform.localRotation = qRotation;
            iCopy.transform.localScale = iSource.transform.localScale;
            foreach (KeyValuePair<Object, Object> iPair in dicCopies)
            {
                if (iPair.Key is Component && !(iPair.Key is Transform))
                {
                    CopyFields(iPair.Key, iPair.Value, dicCopies);
                }
            }
            iCopy.SetActive(iSource.m_bActiveSelf);
            return dicCopies[iOriginal];
        }

        private static GameObject CopyTree(GameObject iSource, Dictionary<Object, Object> dicCopies)
        {
            GameObject iCopy = new GameObject(iSource.name);
            iCopy.m_bActiveSelf = false;
            iCopy.tag = iSource.tag;
            iCopy.layer = iSource.layer;
            dicCopies[iSource] = iCopy;
            dicCopies[iSource.transform] = iCopy.transform;
            for (int i = 1; i < iSource.m_ltComponents.Count; i++)
            {
                dicCopies[iSource.m_ltComponents[i]] = iCopy.Attach(iSource.m_ltComponents[i].GetType());
            }
            foreach (Transform iChild in iSource.transform.m_ltChildren)
            {
                GameObject iChildCopy = CopyTree(iChild.gameObject, dicCopies);
                iChildCopy.transform.parent = iCopy.transform;
                iChildCopy.transform.localPosition = iChild.localPosition;
                iChildCopy.transform.localRotation = iChild.localRotation;
                iChildCopy.transform.localScale = iChild.localScale;
                iChildCopy.m_bActiveSelf = iChild.gameObject.m_bActiveSelf;
            }
            return iCopy;
        }

        private static void CopyFields(object iSource, object iCopy, Dictionary<Object, Object> dicCopies)
        {
            const BindingFlags FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = iSource.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo iField in t.GetFields(FLAGS))
                {
                    // Every field not marked NonSerialized is copied, private ones included.
                    // Unity's Instantiate copies only serialized fields, public ones and those
                    // marked SerializeField, so a private field keeps the original's value here
                    // but not in Unity.
                    if (!iField.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        iField.SetValue(iCopy, CopyValue(iField.GetValue(iSource), dicCopies));
                    }
                }
            }
        }

        private static object CopyValue(object iValue, Dictionary<Object, Object> dicCopies)
        {
            Object iObject = iValue as Object;
            Array iArray = iValue as Array;
            IList iList = iValue as IList;
            if ((object)iObject != null)
            {
                Object iCopy;
                return dicCopies.TryGetValue(iObject, out iCopy) ? iCopy : iObject;
            }
            if (iArray != null)
            {
                Array iCopy = (Array)iArray.Clone();
                for (int i = 0; i < iArray.Length; i++)
                {
                    iCopy.SetValue(CopyValue(iArray.GetValue(i), dicCopies), i);
                }
                return iCopy;
            }
            if (iList != null && iValue.GetType().IsGenericType)
            {
                IList iCopy = (IList)Activator.CreateInstance(iValue.GetType());
                foreach (object iItem in iList)
                {
                    iCopy.Add(CopyValue(iItem, dicCopies));
                }
                return iCopy;
            }
            if (iValue != null && iValue.GetType().IsClass && iValue.GetType().Assembly != typeof(object).Assembly
                && iValue.GetType().IsDefined(typeof(SerializableAttribute), false))
            {
                object iCopy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(iValue.GetType());
                CopyFields(iValue, iCopy, dicCopies);
                return iCopy;
            }
            return iValue;
        }

        #endregion
    }
}
