/*
 * Runs the swabs: picking a swab up from the table, carrying its cotton tip in hand, returning it
 * to the swab holder, and using the cotton when another controller asks for an ejection.
 * indexInteracao records which table swab is in hand and is -1 otherwise. Outside code calls
 * VerificarEjecao, then SetPodeEjetar(true), and the next Update uses the swab once. When the
 * microtube controller receives a "swab" injection, it shows its own cotton object.
 */
using UnityEngine;

/***
 * Classe para controlar todos os objetos do tipo Swab.
 */
public class ControladorSwab : MonoBehaviour
{

    public GameObject swabMao;
    public GameObject portaSwab;
    public GameObject swabAlgodaoMao;
    /// <summary>
    /// Parallel arrays: swabMesa[i], swabAlgodaoMesa[i] and swab[i] describe the same swab.
    /// </summary>
    public GameObject[] swabMesa;
    public GameObject[] swabAlgodaoMesa;
    private Swab[] swab;
    private Interfaces interfaces;
    private InterfaceInformacao interfaceInfo;
    private bool podeEjetar;
    /// <summary>
    /// Starts at -1, meaning no swab is held.
    /// </summary>
    private int indexInteracao = -1;

    private void Update()
    {
        Equipar();
        // The ejection runs once for each request and the flag is then cleared.
        if (podeEjetar)
        {
            Ejetar();
            podeEjetar = false;
        }
    }

    /***
     * Função para inicializar a classe.
     * 
     * Precondições: GameObjects válidos.
     * 
     * @parametro swabMesa um GameObject.
     * @parametro swabAlgodaoMesa um GameObject.
     * @parametro swabMao um GameObject.
     * @parametro swabAlgodaoMao um GameObject.
     * @parametro portaSwab um GameObject.
     */
    public void Inicializar(GameObject[] swabMesa, GameObject[] swabAlgodaoMesa, GameObject swabMao, GameObject swabAlgodaoMao, GameObject portaSwab)
    {
        interfaceInfo = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<InterfaceInformacao>();
        interfaces = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<Interfaces>();
        this.swabMao = swabMao;
        this.portaSwab = portaSwab;
        this.swabAlgodaoMao = swabAlgodaoMao;
        this.swabMesa = swabMesa;
        // The logic array's length comes from swabMesa, so swabAlgodaoMesa needs at least as many
        // entries.
        this.swab = new Swab[swabMesa.Length];
        this.swabAlgodaoMesa = swabAlgodaoMesa;
        for (int i = 0; i < swabMesa.Length; i++)
        {
            this.swab[i] = this.swabMesa[i].AddComponent<Swab>();
            this.swabMesa[i].AddComponent<trigger>();
        }
        this.portaSwab.AddComponent<trigger>();
        this.swabMao.SetActive(false);
    }

    /**
     * Função para equipar o swab.
     */
    public void Equipar()
    {
        Vector3 posicao;
        posicao.x = 0.027f;
        posicao.y = 0.076f;
        posicao.z = 0.671f;
        // Hand swab offset in front of the camera, reapplied every frame.
        this.swabMao.transform.localPosition = posicao;
        bool interfaceSwab = false;
        // There is no break, so every swab aimed at within 1 unit shows its prompt. Pickup needs
        // E, free hands and a swab that is not already in use. Once one is taken, itemEquipado
        // blocks the rest.
        for (int i = 0; i < swabMesa.Length; i++)
        {
            if (swabMesa[i].GetComponent<trigger>().getAlvo() && Vector3.Distance(Camera.main.transform.position, swabMesa[i].transform.position) <= 1)
            {
                if(Input.GetKeyUp(KeyCode.I))
                {
                    interfaceInfo.InterfaceInfo("swab");
                }
                interfaces.AtivarSwab(i);
                interfaceSwab = true;
                if (Input.GetKeyUp(KeyCode.E) && !Personagem.itemEquipado && !swab[i].GetEmUso())
                {
                    Personagem.itemEquipado = true;
                    Personagem.objetoEquipado = "swab";
                    this.swabMesa[i].GetComponent<trigger>().SetAlvo(false);
                    swabMao.SetActive(true);
                    swabMesa[i].SetActive(false);
                    this.swab[i].Equipar();
                    this.indexInteracao = i;

                    // The swab in hand shows cotton only if that swab still holds it.
                    if (!this.swab[i].GetContemSwab())
                    {
                        this.swabAlgodaoMao.SetActive(false);
                    }
                    else
                    {
                        this.swabAlgodaoMao.SetActive(true);
                    }
                }
            }
        }
        if(!interfaceSwab)
        {
            interfaces.DesativarSwab();
        }

        // Returning the swab requires aiming at the holder while a swab is held. The table copy
        // reappears with cotton matching GetContemSwab.
        if (portaSwab.GetComponent<trigger>().getAlvo() && indexInteracao != -1)
        {
            interfaces.AtivarDesequipar("Swab");
            if (Input.GetKeyUp(KeyCode.E))
            {
                Personagem.itemEquipado = false;
                Personagem.objetoEquipado = string.Empty;
                this.swabMao.SetActive(false);
                this.swabMesa[this.indexInteracao].SetActive(true);
                if (!this.swab[this.indexInteracao].GetContemSwab())
                {
                    this.swabAlgodaoMesa[this.indexInteracao].SetActive(false);
                }
                else
                {
                    this.swabAlgodaoMesa[this.indexInteracao].SetActive(true);
                }
                this.swab[this.indexInteracao].Desequipar();
                this.indexInteracao = -1;

            }
        }
        else
        {
            interfaces.DesativarDesequipar("Swab");
        }
    }

    /***
     * Indica a necesidade de ejetar o swab para realizar alguma ação.
     */
    public bool VerificarEjecao()
    {
        // True when a swab index is recorded and the shared itemEquipado flag is set. Which item
        // that flag refers to is not checked here.
        if (indexInteracao != -1 && Personagem.itemEquipado)
        {
            return true;
        }
        return false;
    }

    /***
     * Seta a necessidade de ejetar o swab para realizar alguma ação.
     */
    public void SetPodeEjetar(bool podeEjetar)
    {
        this.podeEjetar = podeEjetar;
    }
    /***
     * Solicita a ação de ejetar swab.
     */
    private void Ejetar()
    {
        // Uses up the held swab and hides its cotton both in hand and on its table copy.
        this.swab[indexInteracao].UtilizarSwab();
        this.swabAlgodaoMesa[indexInteracao].SetActive(false);
        this.swabAlgodaoMao.SetActive(false);
    }
}
