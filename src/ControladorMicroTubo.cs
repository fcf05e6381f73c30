/*
 * Runs the microtubes: it links each external tube object to a MicroTubo component, lets the
 * player pick tubes up and return them, checks whether the pipette tip can draw from or inject
 * into a tube, and updates tube textures, the guide light and the label panels. Another controller
 * first calls a Verifica method, which stores the matching tube in indiceInteracao. It then sets a
 * pode flag, and the next Update performs Extrair or Injetar on that stored index. Equipped state
 * is shared through the static Personagem fields, which the pipette and swab controllers also read
 * and write.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/***
 * Classe para controlar todos os objetos do tipo Microtubo.
 */
public class ControladorMicroTubo : MonoBehaviour
{
    /// <summary>
    /// Interface controller for prompts and microtube panels, found by the "UIControlador" tag
    /// during Inicializar.
    /// </summary>
    private Interfaces interfaces;
    private InterfaceInformacao interfaceInfo;
    /// <summary>
    /// Logic components, one for each external tube. Index i here matches objMicrotuboExterno[i],
    /// objMicrotubo[i] and swabAlgodaoMicrotubo[i] after sorting.
    /// </summary>
    private MicroTubo[] microtubo;
    public GameObject[] objMicrotubo;
    public GameObject[] objMicrotuboExterno = new GameObject[4];
    public GameObject objMicrotuboMao;
    public GameObject portaMicrotubos;
    public GameObject[] swabAlgodaoMicrotubo;
    public BancoTexturas bancoTexturas;
    /// <summary>
    /// Tube chosen by the last Verifica call, or -1 when none matched. Extrair, Injetar,
    /// AdicionarErro and GetLiquidoDominante all index with it.
    /// </summary>
    public int indiceInteracao;
    /// <summary>
    /// Index of the tube in the player's hand, or -1 after it is returned to the rack.
    /// </summary>
    public int indiceMicrotuboEquipado;
    /// <summary>
    /// One-shot requests set from outside and consumed and cleared by the next Update.
    /// </summary>
    private bool podeExtrair;
    private bool podeInjetar;
    /// <summary>
    /// Content type handed to the tube on injection. The value "swab" switches Injetar to showing
    /// cotton instead of changing the texture.
    /// </summary>
    private string tipoConteudoAUX;
    private int indexTextura;
    private bool teste;
    private GameObject luzVerde;

    private void Update()
    {
        // The green light is only shown while the pipette is held, because LigarLuzes also
        // controls it.
        if(Personagem.objetoEquipado == "pipeta")
        {
            LigarLuzes();
        }
        else
        {
            luzVerde.SetActive(false);
        }
        Equipar(); 
        ControlarInterface();
        // The pending action runs once and its flag is cleared, so a single SetPodeExtrair(true)
        // produces exactly one extraction.
        if (podeExtrair)
        {
            Extrair();
            podeExtrair = false;
        }
        if (podeInjetar)
        {
            Injetar();
            podeInjetar = false;
        }
    }

    /***
     * Converte um vetor para um texto.
     * 
     * Precondições: Vetor (lista) não nulo.
     * Precondições: Vetor (lista) de elementos do tipo string.
     * 
     * 
     * @parametro lista um vetor.
     * @retorno a representação no formato string do vetor.
     */
    public string ArrayToString(System.Collections.ArrayList lista)
    {
        // Each element is followed by "/", so ["a","b"] gives "a/b/" and an empty list gives an
        // empty string.
        string texto = string.Empty;
        if (lista.Count <= 0)
        {
            return texto;
        }
        for(int i=0; i<lista.Count; i++)
        {
            texto += lista[i];
            texto += "/";
        }
        
        return texto;
    }

    /***
     * Inicializa todos os objetos Microtubo.
     * 
     * Precondições: Não nula.
     * 
     * @parametro microtubo um array de GameObjects.
     * @parametro microtuboMao um GameObject.
     * @parametro portaMicrotubos um GameObject.
     * @parametro bancoTexturas um banco de texturas.
     */    
    public void Inicializar(GameObject[] microtubo, GameObject[] microtuboExterno, GameObject microtuboMao,
        GameObject portaMicrotubos, GameObject[] swabAlgodaoMicrotubo, BancoTexturas bancoTexturas)
    {
        // Tagged scene objects are looked up here, so Inicializar must run before the first Update
        // uses them.
        luzVerde = GameObject.FindGameObjectWithTag("LuzVerde");
        interfaces = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<Interfaces>();
        interfaceInfo = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<InterfaceInformacao>();
        objMicrotubo = microtubo;
        objMicrotuboExterno = microtuboExterno;
        
        // Sorts the given arrays in place by name, so that the same index picks objects in their
        // names' order. Because objMicrotubo is the caller's array, the caller's order changes
        // too.
        Ordenar(objMicrotubo);
        Ordenar(objMicrotuboExterno);
        Ordenar(swabAlgodaoMicrotubo);
        
        objMicrotuboMao = microtuboMao;
        this.portaMicrotubos = portaMicrotubos;
        this.bancoTexturas = bancoTexturas;
        this.swabAlgodaoMicrotubo = swabAlgodaoMicrotubo;
        
        // The count comes from the microtubo parameter, while the loop indexes objMicrotuboExterno
        // and the texture calls index objMicrotubo. Those arrays need at least this many entries.
        this.microtubo = new MicroTubo[microtubo.Length];

        
        for (int i = 0; i < microtubo.Length; i++)
        {
            this.microtubo[i] = objMicrotuboExterno[i].AddComponent<MicroTubo>();
            this.microtubo[i].Inicializar();
            objMicrotuboExterno[i].AddComponent<trigger>();
            // The label stores the tube's own index, which lets Equipar map the held tube object
            // back to this array.
            this.microtubo[i].SetEtiqueta(i);
            // Display names cycle 1 to 4: for example, i = 5 gives (5 % 4) + 1 = 2.
            this.microtubo[i].SetNomeMicrotubo((i % 4) + 1);
        }
        for (int i = 0; i < swabAlgodaoMicrotubo.Length; i++)
        {
            this.swabAlgodaoMicrotubo[i].SetActive(false);
        }
        objMicrotuboMao.SetActive(false);
        this.portaMicrotubos.AddComponent<trigger>();
    }

    /***
     * Função para equipar os microtubos.
     */
    public void Equipar()
    {
        for (int i = 0; i < microtubo.Length; i++)
        {
            if (objMicrotuboExterno[i].GetComponent<trigger>().getAlvo())
            {
                // Pickup needs free hands, a tube that is not already equipped, a camera within
                // 1.6 units and the E key released this frame. The break stops at one tube for
                // each press.
                if (!Personagem.itemEquipado && !microtubo[i].GetEstaEquipada() &&
                    Vector3.Distance(Camera.main.transform.position, objMicrotuboExterno[i].transform.position) <= 1.6 && Input.GetKeyUp(KeyCode.E))
                {
                    microtubo[i].Equipar();
                    objMicrotuboMao.SetActive(true);
                    objMicrotuboExterno[i].SetActive(false);
                    indiceMicrotuboEquipado = i;
                    objMicrotuboExterno[i].GetComponent<trigger>().SetAlvo(false);
                    Personagem.EquiparMicrotubo(objMicrotuboExterno[i]);
                    break;
                }
            }
        }
        if (portaMicrotubos.GetComponent<trigger>().getAlvo())
        {
            if(Input.GetKeyUp(KeyCode.I))
            {
                interfaceInfo.InterfaceInfo("microtubo");
            }
            if (Personagem.objetoEquipado == "microtubo")
            {
                interfaces.AtivarDesequipar("Microtubo");
                if (Input.GetKeyUp(KeyCode.E))
                {
                    // The held tube's etiqueta, set to its index in Inicializar, selects which
                    // logic component and external object to restore.
                    microtubo[Personagem.microtubo.GetComponent<MicroTubo>().GetEtiqueta()].Desequipar();
                    Personagem.itemEquipado = false;
                    Personagem.objetoEquipado = string.Empty;
                    objMicrotuboMao.SetActive(false);
                    objMicrotuboExterno[Personagem.microtubo.GetComponent<MicroTubo>().GetEtiqueta()].SetActive(true);
                    objMicrotuboExterno[Personagem.microtubo.GetComponent<MicroTubo>().GetEtiqueta()].GetComponent<trigger>().SetAlvo(false);
                    // -1 marks that no tube is in hand.
                    indiceMicrotuboEquipado = -1;
                }
            }
        }
        else
        {
            interfaces.DesativarDesequipar("Microtubo");
        }
    }

    public void SetPodeInjetar(bool podeInjetar)
    {
        this.podeInjetar = podeInjetar;
    }

    public void SetTipoConteudoAUX(string tipoConteudoAux)
    {
        this.tipoConteudoAUX = tipoConteudoAux;
    }

    /***
     * Informa a necessidade de extração de solução por parte dos microtubos.
     */
    public void SetPodeExtrair(bool podeExtrair)
    {
        this.podeExtrair = podeExtrair;
    }

    /***
     * Verifica se a extração pode ser feita em um microtubo.
     * 
     * Precondições: Possui uma ponteira insatlada na pipeta.
     * 
     * @retorno true caso seja possível extrair.
     */
    public bool VerificaExtracao()
    {
        // Picks the first tube whose trigger reports a "ponteira" collision and whose capacity is
        // below 5. A capacity of 5 is also the case that shows the default texture in
        // ControlarTextura.
        for (int i = 0; i < microtubo.Length; i++)
        {
            if (objMicrotuboExterno[i].GetComponent<trigger>().getColisor() == "ponteira")
            {
                if (microtubo[i].GetCapacidade() < 5)
                {
                    indiceInteracao = i;
                    return true;
                }
            }
        }
        // No match leaves -1, so callers must check the return value before Extrair or
        // AdicionarErro.
        indiceInteracao = -1;
        return false;
    }

    /***
     * Adiciona um erro ao microtubo com o qual foi feita a interação.
     */
    public void AdicionarErro(string erro)
    {
        this.microtubo[indiceInteracao].AddSequencia(erro);
    }

    /***
     * Verifica se a injeção pode ser feita em um microtubo.
     * 
     * Precondições: Possui uma ponteira instalada ou o tipo da solução esja como swab.
     * 
     * @retorno true, caso seja possível injetar.
     */
    public bool VerificarInjecaoSwab()
    {
        // Unlike VerificaInjecao, this test uses the player's aim and a 1.6-unit distance instead
        // of contact with the pipette tip.
        for (int i = 0; i < microtubo.Length; i++)
        {
            if (objMicrotuboExterno[i].GetComponent<trigger>().getAlvo())
            {
                if (microtubo[i].GetCapacidade() > 0)
                {
                    if (Vector3.Distance(Camera.main.transform.position, objMicrotuboExterno[i].transform.position) <= 1.6)
                    {
                        indiceInteracao = i;
                        return true;
                    }
                }
                
            }
        }
        indiceInteracao = -1;
        return false;
    }

    public bool VerificaInjecao()
    {
        // Injection is allowed only while capacity is above 0. It picks the first tube touched by
        // the tip.
        for (int i = 0; i < microtubo.Length; i++)
        {
            if (objMicrotuboExterno[i].GetComponent<trigger>().getColisor() == "ponteira")
            {
                if (microtubo[i].GetCapacidade() > 0)
                {
                    indiceInteracao = i;
                    return true;
                }
            }
        }
        indiceInteracao = -1;
        return false;
    }

    public void Extrair()
    {
        microtubo[indiceInteracao].Extrair();
        ControlarTextura(indiceInteracao);
    }

    public void Injetar()
    {
        microtubo[indiceInteracao].Injetar(tipoConteudoAUX);
        // Liquids repaint the tube. A swab instead shows the cotton object that has the same index
        // as the tube.
        if(tipoConteudoAUX != "swab")
        {
           
            ControlarTextura(indiceInteracao);
        }
        else
        {
            swabAlgodaoMicrotubo[indiceInteracao].SetActive(true);
        }
    }

    public void ControlarTextura(int indice)
    {
        // A full capacity of 5 restores the default texture. Otherwise the dominant liquid chooses
        // between "sangue" and "liquidoAzul", and any other result leaves the texture unchanged.
        if (microtubo[indice].GetCapacidade() == 5)
        {
            bancoTexturas.RetornaTexturaPadrao(objMicrotubo[indice]);
        }
        else if(GetLiquidoDominante() == "sangue")
        {
            bancoTexturas.RetornaTextura(objMicrotubo[indice], "sangue");
        }
        else if(GetLiquidoDominante() == "liquidoAzul")
        {
            bancoTexturas.RetornaTextura(objMicrotubo[indice], "liquidoAzul");
        }
    }

    /// <summary>
    /// Reads the tube at indiceInteracao, not one passed by the caller.
    /// </summary>
    public string GetLiquidoDominante()
    {
        return this.microtubo[indiceInteracao].GetLiquidoDominante();
    }

    public string[] GetConteudo(int indice)
    {
        return microtubo[indice].GetConteudo();
    }

    public int GetQtMicrotubos()
    {
        return this.microtubo.Length;
    }

    public System.Collections.ArrayList GetSequencia(int index)
    {
        return this.microtubo[index].GetSequencia();
    }

    private void Ordenar(GameObject[] objeto)
    {
        for (int i = 0; i < objeto.Length; i++)
        {
            for (int j = 0; j < objeto.Length; j++)
            {
                // Swaps whenever the i-th name compares before the j-th. Repeating this over every
                // pair reorders the array in place.
                if (string.Compare(objeto[i].name, objeto[j].name) == -1)
                {
                    GameObject temp = objeto[i];
                    objeto[i] = objeto[j];
                    objeto[j] = temp;
                }
            }
        }
    }

    private void LigarLuzes()
    {
        int indice = -1;
        // The light follows the first tube touched by the tip, or turns off when none is touched.
        for(int i=0; i<microtubo.Length; i++)
        {
            if(objMicrotuboExterno[i].GetComponent<trigger>().getColisor() == "ponteira")
            {
                indice = i;
                break;
            }
        }
        if(indice == -1)
        {
            luzVerde.SetActive(false);
        }
        else
        {
            luzVerde.SetActive(true);
            // Only x changes between tubes, while y and z are fixed. For example, index 2 places
            // the light at local (-24.2, 5.5, 47.3). Indices above 7 match no case, so the light
            // keeps its previous position.
            Vector3 posicao = new Vector3();
            posicao.y = 5.5f;
            posicao.z = 47.3f;

            switch (indice){
                case 0:
                    posicao.x = -5.6f;
                    luzVerde.transform.localPosition = posicao;
                    break;
                case 1:
                    posicao.x = -14.5f;
                    luzVerde.transform.localPosition = posicao;
                    break;
                case 2:
                    posicao.x = -24.2f;
                    luzVerde.transform.localPosition = posicao;
                    break;
                case 3:
                    posicao.x = -32.9f;
                    luzVerde.transform.localPosition = posicao;
                    break;
                case 4:
                    posicao.x = -41.6f;
                    luzVerde.transform.localPosition = posicao;
                    break;
                case 5:
                    posicao.x = -50.5f;
                    luzVerde.transform.localPosition = posicao;
                    break;
                case 6:
                    posicao.x = -59.6f;
                    luzVerde.transform.localPosition = posicao;
                    break;
                case 7:
                    posicao.x = -68.8f;
                    luzVerde.transform.localPosition = posicao;
                    break;
            }
        }
        
    }

    private void ControlarInterface()
    {
        int index = -1;
        // The panel follows the first tube that is aimed at within 1.6 units. If none qualifies,
        // both panels are closed.
        for (int i=0, t=microtubo.Length; i<t; i++)
        {
            if(objMicrotuboExterno[i].GetComponent<trigger>().getAlvo() 
                && Vector3.Distance(Camera.main.transform.position, objMicrotuboExterno[i].transform.position) <= 1.6)
            {
                if (Input.GetKeyUp(KeyCode.I))
                {
                    interfaceInfo.InterfaceInfo("microtubo");
                }
                interfaces.AtivarInterfaceMicrotubo(true,microtubo[i].GetNomeMicrotubo());
                index = i;
                break;
            }
        }
        if(index == -1)
        {
            interfaces.AtivarInterfaceMicrotubo(false);
            interfaces.AtivarInterface2Microtubo(false);
        }
        if(index != -1)
        {
            // R calls AtivarInterface2Microtubo with no argument. While that second panel reports
            // active, the number keys relabel the tube.
            if (Input.GetKeyUp(KeyCode.R))
            {
                interfaces.AtivarInterface2Microtubo();
            }
            if (interfaces.GetP2MicrotuboAtivo())
            {
                interfaces.ColorirImagem(microtubo[index].GetNomeMicrotubo());
                // Both keypad and top-row digits count. The else-if chain applies at most one
                // rename per frame.
                if (Input.GetKeyUp(KeyCode.Keypad1) || Input.GetKeyUp(KeyCode.Alpha1))
                {
                    Debug.Log("Você renomeou para 1 o microtubo: "+index);
                    microtubo[index].SetNomeMicrotubo(1);
                }
                else if(Input.GetKeyUp(KeyCode.Keypad2) || Input.GetKeyUp(KeyCode.Alpha2))
                {
                    Debug.Log("Você renomeou para 2 o microtubo: " + index);
                    microtubo[index].SetNomeMicrotubo(2);
                }
                else if (Input.GetKeyUp(KeyCode.Keypad3) || Input.GetKeyUp(KeyCode.Alpha3))
                {
                    Debug.Log("Você renomeou para 3 o microtubo: " + index);
                    microtubo[index].SetNomeMicrotubo(3);
                }
                else if (Input.GetKeyUp(KeyCode.Keypad4) || Input.GetKeyUp(KeyCode.Alpha4))
                {
                    Debug.Log("Você renomeou para 4 o microtubo: " + index);
                    microtubo[index].SetNomeMicrotubo(4);
                }
            }
        }
        
    }
}
