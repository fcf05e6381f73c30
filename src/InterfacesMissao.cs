/*
 * Drives the mission panel. Q toggles the panel and locks or unlocks the player's camera to match.
 * A progress bar is filled from a ratio of steps. Four step labels record recent steps: SetEtapa
 * writes the stage text and appends a step, coloring the previous label green and the new one
 * white, and after four steps the list wipes and starts over. AtivarInterfacesAux swaps helper
 * overlays by step number.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterfacesMissao : MonoBehaviour
{
    public GameObject painelMissao, etapa;
    public Text textoEtapa;
    public GameObject movimentacao, infoPipeta, equipagemPipeta, extracao, infoPortaMicrotubos, equipagemMicrotubo, infoTermobloco;
    public GameObject barraProgresso;
    public Image barraCheia;
    public GameObject layout, carregamento;
    private bool ativado;
    public Text[] passos = new Text[4];
    private int qtPassos;
    private PersonagemTutorial personagem;
    public bool ativouMenu;

    void Start()
    {
        // Start requires an object tagged "Player" that carries PersonagemTutorial, and it clears
        // the labels and the bar before any step is written.
        personagem = GameObject.FindGameObjectWithTag("Player").GetComponent<PersonagemTutorial>();
        ZerarMissoes();
        barraCheia.fillAmount = 0;
    }

    void Update()
    {
        if(Input.GetKeyUp(KeyCode.Q))
        {
            // ativouMenu is set on the first press, and nothing in this class clears it, so it
            // records that the menu has been opened at least once.
            ativouMenu = true;
            ativado = !ativado;
            painelMissao.SetActive(ativado);
            personagem.TravarCamera(ativado);
        }
    }

    public void AvançarBarra(int total, int atual)
    {
        // The cast makes the division floating point; for example, 3 of 12 gives a fill of 0.25.
        barraCheia.fillAmount = (float) atual / total;
    }

    public void Carregamento()
    {
        layout.SetActive(false);
        carregamento.SetActive(true);
    }

    public void AtivarInterfacesAux(int passo)
    {
        // Each case hides the overlay of the previous step and shows the next one; numbers outside
        // 1 to 10 change nothing.
        switch(passo)
        {
            case 1:
                movimentacao.SetActive(true);
                break;
            case 2:
                movimentacao.SetActive(false);
                infoPipeta.SetActive(true);
                break;
            case 3:
                infoPipeta.SetActive(false);
                equipagemPipeta.SetActive(true);
                break;
            case 4:
                equipagemPipeta.SetActive(false);
                extracao.SetActive(true);
                break;
            case 5:
                extracao.SetActive(false);
                infoPortaMicrotubos.SetActive(true);
                break;
            case 6:
                infoPortaMicrotubos.SetActive(false);
                equipagemPipeta.SetActive(true);
                break;
            case 7:
                equipagemPipeta.SetActive(false);
                equipagemMicrotubo.SetActive(true);
                break;
            case 8:
                equipagemMicrotubo.SetActive(false);
                infoTermobloco.SetActive(true);
                break;
            case 9:
                equipagemMicrotubo.SetActive(false);
                infoTermobloco.SetActive(true);
                break;
            case 10:
                equipagemMicrotubo.SetActive(false);
                infoTermobloco.SetActive(true);
                break;
        }
    }

    public void SetEtapa(string passo, string etapa)
    {
        textoEtapa.text = etapa;
        InserirPasso(passo);
    }

    private void InserirPasso(string passo)
    {
        // Example: with four labels filled, the fifth call clears all of them and writes into slot
        // 0, and since qtPassos is then 0, no label turns green on that call.
        if(qtPassos == 4)
        {
            qtPassos = 0;
            foreach(Text t in passos)
            {
                t.text = string.Empty;
            }
        }
        if(qtPassos > 0)
        {
            passos[qtPassos-1].color = Color.green;
        }
        passos[qtPassos].color = Color.white;
        passos[qtPassos].text = passo;
        qtPassos++;
    }
    
    /// <summary>
    /// Clears all four labels and resets the counter so that the next step goes into slot 0. It
    /// also hides the heat block overlay and the panel itself.
    /// </summary>
    public void ZerarMissoes()
    {
        foreach(Text t in passos)
        {
            t.text = string.Empty;
        }
        qtPassos = 0;
        infoTermobloco.SetActive(false);
        painelMissao.SetActive(false);
    }

    public bool GetAtivouMenu() {return ativouMenu;}
}
