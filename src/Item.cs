/*
 * Runs evidence collection at the crime scene. Start gives each of the 14 scene objects a trigger
 * component, plus a collider if it has none. Each frame Update checks those triggers, and a left
 * click on a flagged object records its lower-case name once and sends it to BarraIcone and
 * Avaliador; names BarraIcone rejects are listed in the side texts. It asks NPCs for Rosa's error
 * or closing lines, loads Laboratorio on F3 once all four slots are filled, and leaves for Inicio
 * after two F2 presses.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Item : MonoBehaviour
{
    public GameObject[] itens = new GameObject[14];
    private BarraIcone barraIcone;
    public Text[] textoItensVerticais;
    private int qtItensVertical;
    /// <summary>
    /// Lower-case names already clicked; PesquisarItem searches this list so a second click on the
    /// same object adds nothing.
    /// </summary>
    private ArrayList itensColetados;//marcados

    private bool chamouRosa;
    private bool chamouRosaErro;
    private NPCs npcs;

    public GameObject painelDescricao;
    public Text textoTitulo;
    public GameObject painelBotao;

    public GameObject layout;
    public GameObject carregamento;

    public GameObject saida;
    private bool sair;
    // Start is called before the first frame update
    void Start()
    {
        saida.SetActive(false);
        itensColetados = new ArrayList();
        for (int i = 0; i < textoItensVerticais.Length; i++)
        {
            textoItensVerticais[i].text = string.Empty;
        }

        painelBotao.SetActive(false);
        painelDescricao.SetActive(false);

        // An existing MeshCollider is kept as it is; only objects with neither collider get a
        // BoxCollider.
        for (int i = 0; i < 14; i++)
        {
            if (itens[i].GetComponent<BoxCollider>() == null && itens[i].GetComponent<MeshCollider>() == null)
            {
                itens[i].AddComponent<BoxCollider>();
            }
            itens[i].AddComponent<trigger>();
        }
        barraIcone = gameObject.GetComponent<BarraIcone>();
        npcs = gameObject.GetComponent<NPCs>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.F2))
        {
            InterfaceSair();
        }
        else if (Input.GetKeyUp(KeyCode.Escape))
        {
            sair = false;
            saida.SetActive(false);
        }
        // Three non-evidence pickups queue Rosa's warning lines once; chamouRosaErro stops the
        // call from repeating every frame.
        if (qtItensVertical >= 3 && chamouRosaErro == false)
        {
            npcs.FalasDeErroRosa();
            chamouRosaErro = true;
        }
        // Resetting the counter after queuing the warning means it fires again only after three
        // more errors are counted.
        if (barraIcone.GetQtErros() >= 3)
        {
            npcs.FalasDeErroRosa();
            barraIcone.ResetQtErros();
        }

        if (barraIcone.VerificarCompletouTudo())
        {
            if (Input.GetKeyUp(KeyCode.F3))
            {
                layout.SetActive(false);
                carregamento.SetActive(true);
                SceneManager.UnloadSceneAsync("Crime");
                SceneManager.LoadScene("Laboratorio");
            }
            if (chamouRosa == false)
            {
                npcs.FalasFinaisRosa();
                chamouRosa = true;
            }
        }
        // The loop keeps scanning after a hit, so if several triggers report true, the last index
        // sets the description title.
        int indiceAlvo = -1;
        for (int i = 0; i < 14; i++)
        {
            if (itens[i].GetComponent<trigger>().getAlvo())
            {
                indiceAlvo = i;
                if (Input.GetMouseButtonUp(0))
                {
                    if (PesquisarItem(itens[i].name.ToLower()) == false)
                    {
                        itensColetados.Add(itens[i].name.ToLower());
                        Avaliador.itensColetados.Add(itens[i].name.ToLower());
                        if (!barraIcone.AdicionarItem(itens[i].name.ToLower()))
                        {
                            // qtItensVertical is the next free side slot, and each rejected name
                            // takes one.
                            textoItensVerticais[qtItensVertical].text = itens[i].name.ToLower();
                            qtItensVertical++;
                        }

                    }
                }
            }
        }

        if (indiceAlvo != -1)
        {
            painelBotao.SetActive(true);
            painelDescricao.SetActive(true);
            // Names are compared in upper case, so "unha" and "faca" get longer titles while every
            // other name is shown in capitals.
            if (itens[indiceAlvo].name.ToUpper() == "UNHA")
            {
                textoTitulo.text = "Fio de Cabelo da Unha";
            }
            else if (itens[indiceAlvo].name.ToUpper() == "FACA")
            {
                textoTitulo.text = "Sangue na Faca";
            }
            else
            {
                textoTitulo.text = itens[indiceAlvo].name.ToUpper();
            }
        }
        else
        {
            painelBotao.SetActive(false);
            painelDescricao.SetActive(false);
        }
    }

    public bool PesquisarItem(string nome)
    {
        for (int i = 0; i < itensColetados.Count; i++)
        {
            if (nome.Equals(itensColetados[i]))
            {
                return true;
            }
        }
        return false;
    }

    public string RetornarDescricao(string nome)
    {
        if (nome.ToLower().Equals("faca"))
        {
            return "DESCRIÇÃO DA FACA AQUI. COLOCAR A IMPORTANCIA DELA NA CENA DO CRIME";
        }
        else if (nome.ToLower().Equals("talheres"))
        {
            return "DESCRIÇÃO DOS TALHERES AQUI. COLOCAR A IMPORTANCIA DELA NA CENA DO CRIME";
        }

        return "DEU ERRO";
    }
    /// <summary>
    /// The first F2 press only shows the confirmation object. A second press leaves for Inicio,
    /// unless Escape clears sair in between.
    /// </summary>
    public void InterfaceSair()
    {
        if (sair)
        {
            sair = false;
            layout.SetActive(false);
            carregamento.SetActive(true);
            SceneManager.UnloadSceneAsync("Crime");
            SceneManager.LoadScene("Inicio");
        }
        else
        {
            sair = true;
            saida.SetActive(true);
        }
    }
}
