// Stand-in for the game engine: input, cursor, time, application and console, set and read by the
// host program for one frame at a time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        A, D, E, I, M, Q, R, S, W,
        Tab, Escape,
        F1, F2, F3, F12,
        Alpha1, Alpha2, Alpha3, Alpha4,
        Keypad1, Keypad2, Keypad3, Keypad4,
        LeftArrow, RightArrow
    }

    /// <summary>
    /// What the host gives for the current frame: keys and mouse buttons released, and axes.
    /// </summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> teclasSoltas = new HashSet<KeyCode>();
        public static readonly HashSet<int> botoesSoltos = new HashSet<int>();
        public static readonly Dictionary<string, float> eixos = new Dictionary<string, float>();

        public static bool GetKeyUp(KeyCode key)
        {
            return teclasSoltas.Contains(key);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return botoesSoltos.Contains(button);
        }

        /// <summary>
        /// A button clicked in this frame is down in it too.
        /// </summary>
        public static bool GetMouseButton(int button)
        {
            return botoesSoltos.Contains(button);
        }

        public static float GetAxis(string axisName)
        {
            float valor;
            return eixos.TryGetValue(axisName, out valor) ? valor : 0f;
        }

        public static void Limpar()
        {
            teclasSoltas.Clear();
            botoesSoltos.Clear();
            eixos.Clear();
        }
    }

    public enum CursorMode
    {
        Auto,
        ForceSoftware
    }

    public enum CursorLockMode
    {
        None,
        Locked,
        Confined
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
        }
    }

    public static class Screen
    {
        public static bool lockCursor;
    }

    /// <summary>
    /// Each frame lasts a fixed 0.02 s of real time, scaled by timeScale.
    /// </summary>
    public static class Time
    {
        public const float duracaoQuadro = 0.02f;
        public static float timeScale = 1f;

        public static float deltaTime { get { return duracaoQuadro * timeScale; } }
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit; the host reads it and ends.
        /// </summary>
        public static bool encerrou;

        public static void Quit()
        {
            encerrou = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
