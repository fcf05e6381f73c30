/*
 * Sets the custom cursor and locks it at start. Each frame it makes the player's Rigidbody
 * kinematic while the NPC controller reports open panels. When the static travarMouse flag is set,
 * it frees the cursor and sets timeScale to 0; otherwise it relocks the cursor and resumes at
 * timeScale 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PersonagemScript : MonoBehaviour
{
    public Vector2 hotSpot = Vector2.zero;
    public Texture2D cursor;
    public CursorMode cursorMode = CursorMode.Auto;
    /// <summary>
    /// Static, so any script can set it to pause play and free the cursor; every instance shares
    /// the value.
    /// </summary>
    public static bool travarMouse = false;
    NPCs rosa;
    // Start is called before the first frame update
    void Start()
    {
        rosa = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<NPCs>();
        Cursor.SetCursor(cursor, hotSpot, cursorMode);
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {
        if (rosa.VerificarPaineisAtivos())
        { 
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }
        else
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
        }
        if (travarMouse)
        {
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Time.timeScale = 0;
        }
        else
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = true;
            Time.timeScale = 1;
        }
    }
}
