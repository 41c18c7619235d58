// Stand-in for Unity's engine (UnityEngine): GameObject, with only the members that src/ and the
// scene built in example/ call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> aComponents = new List<Component>();
        private bool bActive = true;

        public string tag = "Untagged";

        public Transform transform { get; private set; }

        // As in Unity, an object's gameObject is itself.
        public GameObject gameObject
        {
            get { return this; }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.aObjects.Add(this);
        }

        public bool activeSelf
        {
            get { return bActive; }
        }

        // An object is active in the hierarchy only while it and all its parents are active.
        public bool activeInHierarchy
        {
            get { return bActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bActive = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T oComponent = new T();
            oComponent.gameObject = this;
            aComponents.Add(oComponent);
            Engine.iVersion++;
            return oComponent;
        }

        public T GetComponent<T>()
        {
            foreach (Component oComponent in aComponents)
            {
                if (oComponent is T oFound)
                {
                    return oFound;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>
        /// This object first, then its children depth first, in the order they were parented.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> aFound = new List<T>();
            AddComponentsInChildren(aFound);
            return aFound.ToArray();
        }

        private void AddComponentsInChildren<T>(List<T> aFound)
        {
            aFound.AddRange(aComponents.OfType<T>());
            foreach (Transform oChild in transform)
            {
                oChild.gameObject.AddComponentsInChildren(aFound);
            }
        }

        /// <summary>
        /// Active objects only, in the order they were made.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.aObjects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on each MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool bReceived = false;
            if (activeInHierarchy)
            {
                foreach (MonoBehaviour oBehaviour in aComponents.OfType<MonoBehaviour>().ToList())
                {
                    MethodInfo oMethod = Engine.FindMethod(oBehaviour.GetType(), methodName, value != null);
                    if (oMethod != null)
                    {
                        object[] aArgs = oMethod.GetParameters().Length == 0 ? null : new object[] { value };
                        oMethod.Invoke(oBehaviour, BindingFlags.DoNotWrapExceptions, null, aArgs, null);
                        bReceived = true;
                    }
                }
            }
            if (!bReceived)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
