/*
 * Drives the tutorial player's cursor and held tools each frame: Start finds the two hand objects
 * by tag and the Rosa component on the controller object, and all of these must exist before
 * Update runs. Other code calls Equipar or Desequipar with a tool key. Update then shows the
 * matching hand object, hides the other, and snaps the held one to a fixed local offset. While
 * Rosa reports an active line, the player's Rigidbody is made kinematic so physics stops moving
 * it. travarMouse, set by the camera lock and by holding the pipette, decides whether the locked
 * cursor is visible.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class PersonagemTutorial : MonoBehaviour
{

    public Texture2D cursor;
    public CursorMode cursorMode;
    public Vector2 hotSpot = Vector2.zero;


    private string movimentacao = string.Empty;
    public bool travarMouse;
    private GameObject pipetaMao;
    private GameObject microtuboMao;
    private string objetoEquipado;
    private bool objetoAtivo;
    private Rosa rosa;

    void Start()
    {
        Cursor.SetCursor(cursor, hotSpot, cursorMode);
        pipetaMao = GameObject.FindGameObjectWithTag("PipetaMao");
        microtuboMao = GameObject.FindGameObjectWithTag("MicrotuboMao");
        objetoEquipado = string.Empty;
        objetoAtivo = true;

        rosa = GameObject.FindGameObjectWithTag("objControlador").GetComponent<Rosa>();
    }

    void Update()
    {
        AjustarCursor();
        AtivarObjetos();

        if (rosa.GetFalaAtiva())
        {
            // Kinematic bodies ignore forces, so the player stays put until the dialogue queue
            // empties.
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }
        else {
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
        }

        if (objetoEquipado == "microtubo")
        {
            EquiparMicrotubo();
        }
        else if (objetoEquipado == "pipeta")
        {
            EquiparPipeta();
        }
    }

    public void TravarCamera(bool travar)
    {
        if (travar)
        {
            // Locking writes 0 to the shared static on MouseLook and hides the cursor; unlocking
            // writes 1 and shows it again.
            MouseLook.travarRotacao = 0;
            travarMouse = true;
        }
        else {
            travarMouse = false;
            MouseLook.travarRotacao = 1;
        }
    }

    public void SetMovimentacao(string mov)
    {
        movimentacao = mov;
    }

    public string GetMovimentacao()
    {
        return movimentacao;
    }

    public string GetObjetoEquipado() {
        return objetoEquipado;
    }

    private void EquiparPipeta()
    {
        Vector3 coordenadaPipetaMao = new Vector3();
        coordenadaPipetaMao.x = 0.084f;
        coordenadaPipetaMao.y = -0.259f;
        coordenadaPipetaMao.z = 0.660f;


        pipetaMao.transform.localPosition = coordenadaPipetaMao;
        // This is set again every frame while the pipette is held, so the cursor stays hidden
        // until Desequipar clears it.
        travarMouse = true;
    }

    private void EquiparMicrotubo()
    {
        Vector3 coordenadaMicrotuboMao = new Vector3();
        coordenadaMicrotuboMao.x = -0.276f;
        coordenadaMicrotuboMao.y = -0.245f;
        coordenadaMicrotuboMao.z = 0.484f;

        microtuboMao.transform.localPosition = coordenadaMicrotuboMao;
    }

    private void AjustarCursor()
    {
        Screen.lockCursor = true;
        if (travarMouse)
        {
            Cursor.visible = false;
        }
        else {
            Cursor.visible = true;
        }
        // The cursor stays locked to the centre whatever travarMouse is; only its visibility
        // changes.
        Cursor.lockState = CursorLockMode.Locked;
    }

    void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus)
        {
            // Relocks as soon as focus returns, before the next Update also does.
            Screen.lockCursor = true;
            Cursor.lockState = CursorLockMode.Locked;
        }
    }

    public void Equipar(string objetoEquipado)
    {
        // Any string is stored, but only "microtubo" and "pipeta" change what Update shows or
        // positions.
        this.objetoEquipado = objetoEquipado;
    }

    public void Desequipar()
    {

        objetoEquipado = string.Empty;
        // Clearing the key makes AtivarObjetos hide both tools on the next frame and lets the
        // cursor show again.
        travarMouse = false;
    }

    /// <summary>
    /// objetoAtivo keeps SetActive from being called every frame. A tool is shown only while it is
    /// hidden, and the other one is hidden with it, so switching straight between them works too.
    /// </summary>
    private void AtivarObjetos()
    {
        if (objetoEquipado == string.Empty && objetoAtivo)
        {
            microtuboMao.SetActive(false);
            pipetaMao.SetActive(false);
            objetoAtivo = false;
        }
        else if (objetoEquipado == "microtubo" && !microtuboMao.activeSelf)
        {
            pipetaMao.SetActive(false);
            microtuboMao.SetActive(true);
            objetoAtivo = true;
        }
        else
    if (objetoEquipado == "pipeta" && !pipetaMao.activeSelf)
        {
            microtuboMao.SetActive(false);
            pipetaMao.SetActive(true);
            objetoAtivo = true;
        }
    }
}
