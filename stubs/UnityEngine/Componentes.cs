// Stand-in for the game engine: the built-in components and assets that the scripts use.

namespace UnityEngine
{
    /// <summary>
    /// Camera.main is the Camera on the active object tagged MainCamera.
    /// </summary>
    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                GameObject objeto = GameObject.FindGameObjectWithTag("MainCamera");
                return objeto == null ? null : objeto.GetComponent<Camera>();
            }
        }
    }

    public class Material : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class MeshCollider : Collider
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A load takes effect at the end of the frame: every object is removed and the named scene
    /// is built.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Cena.pendente = sceneName;
        }

        public static void LoadSceneAsync(string sceneName)
        {
            Cena.pendente = sceneName;
        }

        public static void UnloadSceneAsync(string sceneName)
        {
        }
    }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    /// <summary>
    /// The engine's first-person camera script; only the rotation multiplier that the scripts set.
    /// </summary>
    public class MouseLook
    {
        public static float travarRotacao = 1;
    }
}
