// Stand-in for Unity's GameObject: AddComponent calls the component's Awake then Start, and SetActive prints
// "NAME shown" or "NAME hidden", the stand-in's screen.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            Invoke(component, "Awake");
            // Calls Start right away, unlike Unity, which calls it later, just before the
            // component's first frame update.
            Invoke(component, "Start");
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        static void Invoke(MonoBehaviour component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                lock (MonoBehaviour.MainThread)
                {
                    method.Invoke(component, null);
                }
            }
        }
    }
}
