/*
 * Central UI hub for the tutorial. Other controllers call it to show or hide prompts for the
 * solution, the pipette, the microtube holder, the heat block timer and the discard spots, and it
 * forwards info requests to InterfaceInformacaoTutorial on the same object. The shared equipment
 * frame is shown whenever interfaceEquipagemAtiva names an owner. F1 asks to leave and a second F1
 * loads the start scene, while Escape cancels that and hides the pipette-equip hint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class InterfacesTutorial : MonoBehaviour
{
    /// <summary>
    /// Names the prompt that currently owns the shared equipment frame; an empty value means no
    /// owner, and Update then hides the frame.
    /// </summary>
    private string interfaceEquipagemAtiva = string.Empty;
    private InterfaceInformacaoTutorial interfaceInfo;
    public GameObject equipagem, microtubo, portaMicrotubo;
    public Text microtuboTexto;
    public GameObject solucao;
    public GameObject ejetar,pipetar;
    private bool mostrouPipeta;
    public GameObject equiparPipeta;
    public GameObject pipeta;
    public GameObject termobloco, tempo, img;
    private bool interfaceAtiva;
    public Text texto;
    public GameObject descarte;
    public Text textoDescarte;
    public GameObject ejetarPonteira, acoplarPonteira;
    public GameObject saida;
    private bool sair = false;
    public GameObject carregamento, layout;

    void Start()
    {
        interfaceInfo = gameObject.GetComponent<InterfaceInformacaoTutorial>();
        saida.SetActive(false);
    }

    void Update()
    {
        if(Input.GetKeyUp(KeyCode.F1))
        {
            InterfaceSair();
        }

        if(Input.GetKeyUp(KeyCode.Escape))
        {
            equiparPipeta.SetActive(false);
            sair = false;
            saida.SetActive(false);
        }

        if(interfaceEquipagemAtiva == string.Empty)
        {
            equipagem.SetActive(false);
        }
        else
        {
            equipagem.SetActive(true);
        }
    }

    public void InterfaceInfo(string item)
    {
        interfaceInfo.InterfaceInfo(item);
    }

    public void MostrarSolucao(bool ativar)
    {
        solucao.SetActive(ativar);
    }

    /// <summary>
    /// 1 shows the draw prompt, 0 the eject prompt, any other value hides both.
    /// </summary>
    public void ManusearPipeta(int acao)
    {
        switch(acao)
        {
            case 1:
                ejetar.SetActive(false);
                pipetar.SetActive(true);
                break;
            case 0:
                ejetar.SetActive(true);
                pipetar.SetActive(false);
                break;
            default:
                ejetar.SetActive(false);
                pipetar.SetActive(false);
                break;
        }
    }

    public void MostrarPortaMicrotubo(bool ativar)
    {
        if(ativar)
        {
            interfaceEquipagemAtiva = "portaMicrotubo";
        }
        else
        {
            // Ownership is cleared only when this prompt holds it, so hiding the holder prompt
            // leaves the frame up if the pipette prompt has taken it.
            if(!ativar && interfaceEquipagemAtiva == "portaMicrotubo")
            {
                interfaceEquipagemAtiva = string.Empty;
            }
        }
        
        portaMicrotubo.SetActive(ativar);
    }

    public void MostrarMicrotubo(bool ativar, int texto)
    {
        microtubo.SetActive(ativar);
        // The label is rewritten even when the panel is being hidden; for example, 2 gives
        // "Microtubo 2".
        microtuboTexto.text = "Microtubo " + texto;
    }

    public void MostrarPipeta(bool ativar)
    {
        if(ativar)
        {
            interfaceEquipagemAtiva = "pipeta";
        }
        else
        {
            if(!ativar && interfaceEquipagemAtiva == "pipeta")
            {
                interfaceEquipagemAtiva = string.Empty;
            }
        }
        pipeta.SetActive(ativar);
    }

    public void EquiparPipeta()
    {
        // mostrouPipeta is private and never cleared, so the equip hint appears only on the first
        // pickup, and Escape later hides it.
        if(!mostrouPipeta)
        {
            equiparPipeta.SetActive(true);
            mostrouPipeta = true;
        }
    }

    public void InterfaceTermobloco(bool ativar)
    {
        termobloco.SetActive(ativar);
        interfaceAtiva = ativar;
    }

    /// <summary>
    /// The dial turns 5 degrees per call, which is once per frame while the block runs. At 0.3
    /// seconds or less the display hides itself, even though the text keeps being updated.
    /// </summary>
    public void AtivarTempo(float tempo)
    {
        this.tempo.SetActive(true);
        texto.text = tempo.ToString("0.0");
        img.transform.Rotate(0, 0, 5);
        if(tempo <= 0.3f)
        {
            this.tempo.SetActive(false);
        }
    }

    public void InterfaceDescarte(string item, bool ativar)
    {
        descarte.SetActive(ativar);
        if(ativar)
        {
            textoDescarte.text = item;
            // Any other label leaves both tip buttons as they were.
            if(item == "Porta Ponteiras")
            {
                ejetarPonteira.SetActive(false);
                acoplarPonteira.SetActive(true);
            }
            else if(item == "Becker de Descarte")
            {
                ejetarPonteira.SetActive(true);
                acoplarPonteira.SetActive(false);
            }
        }
        else
        {
            ejetarPonteira.SetActive(false);
            acoplarPonteira.SetActive(false);
        }
    }

    public void InterfaceSair()
    {
        // Leaving takes two presses: the first only shows the confirmation, and the second unloads
        // "Tutorial" and loads "Inicio". Escape in between resets sair, so the next F1 starts
        // over.
        if(sair)
        {
            sair = false;
            layout.SetActive(false);
            carregamento.SetActive(true);
            SceneManager.UnloadSceneAsync("Tutorial");
            SceneManager.LoadScene("Inicio");
        }
        else
        {
            sair = true;
            saida.SetActive(true);
        }
    }
}
