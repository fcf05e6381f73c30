// Stand-in for the game engine: the loaded scene, its frame step and its scene loads, run by the
// host program that plays the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Cena
    {
        public static string nome = string.Empty;
        public static readonly List<GameObject> objetos = new List<GameObject>();
        /// <summary>
        /// Builds the named scene's objects; handed in by the host.
        /// </summary>
        public static Action<string> construtor;
        /// <summary>
        /// The scene that a script asked for, loaded at the end of the frame.
        /// </summary>
        public static string pendente;

        /// <summary>
        /// Removes every object and builds the named scene.
        /// </summary>
        public static void Carregar(string nomeCena)
        {
            pendente = null;
            objetos.Clear();
            nome = nomeCena;
            construtor(nomeCena);
        }

        /// <summary>
        /// One frame: Start on each active script not yet started (scripts added meanwhile too),
        /// then Update on each active script in creation order; then the frame's input is cleared
        /// and a pending scene load is done.
        /// </summary>
        public static void Quadro()
        {
            bool iniciou = true;
            while (iniciou)
            {
                iniciou = false;
                foreach (MonoBehaviour script in Scripts())
                {
                    if (!script.iniciado && script.gameObject.activeSelf)
                    {
                        script.iniciado = true;
                        iniciou = true;
                        ChamarMetodo(script, "Start");
                    }
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.iniciado && script.gameObject.activeSelf)
                {
                    ChamarMetodo(script, "Update");
                }
            }
            Input.Limpar();
            if (pendente != null)
            {
                Carregar(pendente);
            }
        }

        private static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject objeto in objetos.ToArray())
            {
                foreach (Component c in objeto.componentes.ToArray())
                {
                    if (c is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            return scripts;
        }

        private static void ChamarMetodo(Component script, string nomeMetodo)
        {
            MethodInfo metodo = script.GetType().GetMethod(nomeMetodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (metodo != null)
            {
                Chamar(script, metodo, null);
            }
        }

        /// <summary>
        /// Calls a script's method; an exception it throws is printed and the game goes on, as in
        /// the engine's console.
        /// </summary>
        public static object Chamar(object alvo, MethodInfo metodo, object[] argumentos)
        {
            try
            {
                return metodo.Invoke(alvo, argumentos);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("exceção em " + alvo.GetType().Name + "." + metodo.Name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return null;
            }
        }
    }
}
