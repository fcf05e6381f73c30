using UnityEngine;

/// <summary>
/// The lab's player: what it holds, and the pause that the menu and the closing sequence ask for.
/// </summary>
public class Personagem : MonoBehaviour
{
    public static bool travarMouse = false;
    public static bool itemEquipado;
    public static string objetoEquipado = string.Empty;
    public static GameObject microtubo;

    void Update()
    {
        // While set, time stops and the cursor is unlocked, as in the crime scene.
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

    public static void EquiparMicrotubo(GameObject microtubo)
    {
        itemEquipado = true;
        objetoEquipado = "microtubo";
        Personagem.microtubo = microtubo;
    }
}
