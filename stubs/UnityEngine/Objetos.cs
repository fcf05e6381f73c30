// Stand-in for the game engine: objects, components and scripts of the loaded scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Removes an object from the scene; its scripts stop with it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject objeto = (GameObject)obj;
            objeto.SetActive(false);
            Cena.objetos.Remove(objeto);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform = new Transform();
        /// <summary>
        /// The object's components in the order they were added.
        /// </summary>
        public readonly List<Component> componentes = new List<Component>();

        /// <summary>
        /// A new object joins the loaded scene, active.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            Cena.objetos.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        /// <summary>
        /// The first component of type T or derived from it, or null.
        /// </summary>
        public T GetComponent<T>() where T : class
        {
            foreach (Component c in componentes)
            {
                if (c is T encontrado)
                {
                    return encontrado;
                }
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] encontrados = FindGameObjectsWithTag(tag);
            return encontrados.Length > 0 ? encontrados[0] : null;
        }

        /// <summary>
        /// The active objects with the tag, in creation order.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Cena.objetos.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
        }

        /// <summary>
        /// Calls the named method, public or not, on every script of an active object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeSelf)
            {
                return;
            }
            foreach (Component c in componentes.ToArray())
            {
                MethodInfo metodo = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (metodo != null)
                {
                    Cena.Chamar(c, metodo, metodo.GetParameters().Length == 0 ? null : new object[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Set once the frame step has called Start.
        /// </summary>
        public bool iniciado;
    }

    public enum Space
    {
        World,
        Self
    }

    /// <summary>
    /// One position for position and localPosition, as there is no hierarchy; Rotate adds up the
    /// angles.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 angulos;

        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }

        public void Rotate(Vector3 eulers)
        {
            angulos.x += eulers.x;
            angulos.y += eulers.y;
            angulos.z += eulers.z;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }
    }
}
