// Stand-in for the Unity engine (UnityEngine), which is the host and can't run here: only the
// members that src/, the example and the tests call. A scene is a tree of GameObjects built by hand.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        /// <summary>
        /// This is a plain settable field, filled in by AddComponent; in Unity it is a read-only
        /// property.
        /// </summary>
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        private bool mActive = true;
        private readonly List<Component> mComponents = new List<Component>();

        public GameObject(string inName)
        {
            name = inName;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf
        {
            get { return mActive; }
        }

        public void SetActive(bool inValue)
        {
            mActive = inValue;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in mComponents)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            mComponents.Add(component);
            return component;
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform mParent;
        private readonly List<Transform> mChildren = new List<Transform>();

        /// <summary>
        /// This only moves the transform between child lists. Unity also keeps the world position,
        /// which this stub does not have.
        /// </summary>
        public void SetParent(Transform inParent)
        {
            if (mParent != null)
            {
                mParent.mChildren.Remove(this);
            }
            mParent = inParent;
            if (inParent != null)
            {
                inParent.mChildren.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return mChildren.GetEnumerator();
        }
    }
}
