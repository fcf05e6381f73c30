/*
 * Manages the microtube rack and its tubes. Start finds the tubes and their liquid meshes, sorts
 * both by name, and gives each tube a MicroTuboTutorial and a trigger. Each Update stores the
 * index of the tube the pipette tip touches (-1 for none), moves a highlight light to it and
 * updates the rack or tube prompt. Other controllers pass that index back to fill or empty a tube,
 * which swaps both its liquid material and its state. Interagir shows or hides all tubes together.
 */
using UnityEngine;

public class ControladorPortaMicrotuboT : MonoBehaviour
{
    GameObject[] microtubos3d;
    MicroTuboTutorial[] microtubos;
    GameObject portaMicrotubo;
    bool microtubosAtivos = false;
    GameObject[] liquidos;
    GameObject luz;
    BancoTexturasTutorial bancoTexturas;
    InterfacesTutorial interfaces;
    int interacao = -1;

    // Start is called before the first frame update
    void Start()
    {
        interfaces = gameObject.GetComponent<InterfacesTutorial>();
        bancoTexturas = gameObject.GetComponent<BancoTexturasTutorial>();
        luz = GameObject.FindGameObjectWithTag("LuzC");
        portaMicrotubo = GameObject.FindGameObjectWithTag("portaMicrotubo");
        // FindGameObjectsWithTag returns objects in no guaranteed order, so the liquids and the
        // tubes are both sorted by name to line up by index.
        liquidos = GameObject.FindGameObjectsWithTag("liquidoMt");
        portaMicrotubo.AddComponent<trigger>();
        microtubos3d = Ordena(GameObject.FindGameObjectsWithTag("ex"));
        microtubos = new MicroTuboTutorial[microtubos3d.Length];
        liquidos = Ordena(liquidos);
        for (int i = 0; i < microtubos3d.Length; i++) {
            microtubos[i] = microtubos3d[i].AddComponent<MicroTuboTutorial>();
            microtubos3d[i].AddComponent<trigger>();
        }
        // Marked active so that the first Interagir hides all tubes.
        microtubosAtivos = true;
    }
    // Ordena em ordem alfabética pelo nome
    private GameObject[] Ordena(GameObject[] arranjo) {
        // Insertion sort in place: each element shifts right past larger names until its key fits,
        // e.g. B, A, C becomes A, B, C. Names compare character by character, so "x10" sorts
        // before "x2".
        for (int i = 1; i < arranjo.Length; i++) {
            GameObject key = arranjo[i];
            int j = i;
            while (j > 0 && (string.Compare(arranjo[j - 1].name, key.name) > 0)) {
                arranjo[j] = arranjo[j - 1];
                j--;
            }
            arranjo[j] = key;
        }
        return arranjo;
    }
    // Update is called once per frame
    void Update()
    {
        // Stored once per frame and shared by the light and interface code.
        interacao = verificarInteracao();
        ligarLuz(interacao);
        MostrarInterfaces();
    }
    public void MostrarInterfaces() {
        // Priority: the rack prompt shows only when no tube is touched, then the touched tube,
        // then a tube merely aimed at; shown tube numbers are the index plus one.
        if (portaMicrotubo.GetComponent<trigger>().getAlvo() && Vector3.Distance(Camera.main.transform.position, portaMicrotubo.transform.position) <= 1.5 && interacao == -1) {
            interfaces.MostrarPortaMicrotubo(true);
            if (Input.GetKeyUp(KeyCode.I)) {
                interfaces.InterfaceInfo("microtubo");
            }
        }
        else if (interacao != -1)
        {
            interfaces.MostrarMicrotubo(true, (interacao + 1));
            if (Input.GetKeyUp(KeyCode.I))
            {
                interfaces.InterfaceInfo("microtubo");
            }
        }
        else if (verificarAlvo() != -1)
        {
            interfaces.MostrarMicrotubo(true, (verificarAlvo() + 1));
            if (Input.GetKeyUp(KeyCode.I))
            {
                interfaces.InterfaceInfo("microtubo");
            }
        }
        else {
            interfaces.MostrarPortaMicrotubo(false);
            interfaces.MostrarMicrotubo(false, interacao);
        }
    }
    public GameObject GetPortaMicrotubo() {
        return portaMicrotubo;
    }
    /// <summary>
    /// Indexes 0, 1 and 2 each set their own x, while y and z are shared, all in the light's local
    /// space.
    /// </summary>
    private void ligarLuz(int i) {
        if (i != -1)
        {
            luz.SetActive(true);
            Vector3 posicao = new Vector3();
            posicao.y = 4.2649f;
            posicao.z = 39.0415f;
            if (i == 0) {
                posicao.x = -14.4662f;
            }
            if(i == 1) {
                posicao.x = -14.3768f;
            }
            if (i == 2) {
                posicao.x = -14.3f;
            }
            luz.transform.localPosition = posicao;
        }
        else
        {
            luz.SetActive(false);
        }
    }
    public int verificarInteracao()
    {
        // The lowest index wins if the tip touches several tubes.
        for (int i = 0; i < microtubos3d.Length; i++)
        {
            if (microtubos3d[i].GetComponent<trigger>().getEstaColidindo())
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Uses the aim target rather than physical contact, so a tube can be named without the pipette
    /// touching it.
    /// </summary>
    public int verificarAlvo()
    {
        for (int i = 0; i < microtubos3d.Length; i++)
        {
            if (microtubos3d[i].GetComponent<trigger>().getAlvo())
            {
                return i;
            }
        }
        return -1;
    }
    public void Interagir()
    {
        // One flag covers every tube, so the tubes are shown or hidden together.
        microtubosAtivos = !microtubosAtivos;
        for (int i = 0; i < microtubos3d.Length; i++)
        {
            microtubos3d[i].SetActive(microtubosAtivos);
        }
    }
    public bool GetContemLiquido(int i)
    {
        return microtubos3d[i].GetComponent<MicroTuboTutorial>().GetContemConteudo();
    }
    /// <summary>
    /// Index i addresses the liquid and the tube at the same sorted position.
    /// </summary>
    public void ColocarConteudo(int i)
    {
        liquidos[i].GetComponent<MeshRenderer>().material = bancoTexturas.RetornarMaterial("liquido");
        microtubos3d[i].GetComponent<MicroTuboTutorial>().ColocarConteudo();
    }
    public void RetirarConteudo(int i)
    {
        liquidos[i].GetComponent<MeshRenderer>().material = bancoTexturas.RetornarMaterial("microtubo");
        microtubos3d[i].GetComponent<MicroTuboTutorial>().RetirarConteudo();
    }
}
