/*
 * Drives the tutorial mission step by step. Inicializar turns off the guide lights, caches the
 * other controllers, and adds a MissaoTutorial holding the steps. While the mission is unfinished,
 * each Update shows the first step's text once and then, only while Rosa is silent, dispatches on
 * the step index (0 to 12) to a check that polls another controller or the player. When a check
 * passes, CumprirPasso advances the mission, the progress bar and the stage text, often with
 * lights and a line from Rosa. Step 12 ends in Finalizar, after which only F2 is watched.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControladorMissaoTutorial : MonoBehaviour
{
    ControladorExtracaoTutorial cExtracao;
    ControladorEquipagem cEquipagem;
    ControladorEquipamento cEquipamento;
    ControladorDescarte cDescarte;
    MissaoTutorial missao;
    InterfacesMissao interfaces;
    PersonagemTutorial personagem;
    Iluminacao luzes;
    bool finalizou = false;
    Rosa rosa;
    /// <summary>
    /// -1 until the first step's text has been shown; it becomes 0 once, so that check never passes
    /// again.
    /// </summary>
    int passoAtualizado = -1;

    public void Inicializar(ControladorExtracaoTutorial cExtracao, ControladorEquipagem cEquipagem, ControladorEquipamento cEquipamento, ControladorDescarte cDescarte) {
        luzes = GameObject.FindGameObjectWithTag("LuzVerde").GetComponent<Iluminacao>();
        luzes.apagar();
        this.cExtracao = cExtracao;
        this.cEquipagem = cEquipagem;
        this.cEquipamento = cEquipamento;
        this.cDescarte = cDescarte;
        missao = gameObject.AddComponent<MissaoTutorial>();
        interfaces = gameObject.GetComponent<InterfacesMissao>();
        personagem = GameObject.FindGameObjectWithTag("Player").GetComponent<PersonagemTutorial>();
        rosa = gameObject.GetComponent<Rosa>();
    }
    
    void Update()
    {
        if(!finalizou) {
            ConferirEtapa();
        } else {
             // Shows the loading interface and then switches from the tutorial to the Crime scene.
             if (Input.GetKeyUp(KeyCode.F2)) {
                interfaces.Carregamento();
                SceneManager.UnloadSceneAsync("Tutorial");
                SceneManager.LoadScene("Crime");
            }
        }
    }
    private void ConferirEtapa() {
        // Waits until the mission reports at least one step, then shows step 0's title,
        // description and helper interfaces.
        if (missao.GetQtPassos() > 0 && passoAtualizado == -1) {
            EditarEtapa();
            passoAtualizado++;
        }
        // No step is checked while Rosa speaks. Controller flags such as the pipette pickup
        // persist and are caught afterwards, but movement keys released during a line are not
        // recorded.
        if (!rosa.GetFalaAtiva()) {
            // When a check passes, the next step is checked from the following frame; an index
            // outside 0 to 12 checks nothing.
            switch (missao.GetPasso())
            {
                case 0:
                    ConferirAtivacaoMenu();
                    break;
                case 1:
                    ConferirMovimentacao();
                    break;
                case 2:
                    ConferirMovPipeta();
                    break;
                case 3:
                    ConferirEquipPipeta();
                    break;
                case 4:
                    ConferirExtrairSolucao();
                    break;
                case 5:
                    ConferirInjacaoMicrotubos();
                    break;
                case 6:
                    ConferirDesequipagemPonteira();
                    break;
                case 7:
                    ConferirEquipagemPonteira();
                    break;
                case 8:
                    ConferirDesequipagemPipeta();
                    break;
                case 9:
                    ConferirEquipagemMicrotubo();
                    break;
                case 10:
                    ConferirMovTermobloco();
                    break;
                case 11:
                    ConferirDeseqMicrotuboTermobloco();
                    break;
                case 12:
                    ConferirUtilizacaoTermobloco();
                    break;
            }
        }
    }
    private void ConferirAtivacaoMenu() {
        if (interfaces.ativouMenu) {
            rosa.Falar("interfaceMissao");
            CumprirPasso();
        }
    }
    private void ConferirMovimentacao() {
        // The string collects W, A, S and D at most once each, in release order; three distinct
        // keys, e.g. "WAD", complete the step on the next frame.
        if (personagem.GetMovimentacao().Length == 3)
        {
            CumprirPasso();
            rosa.Falar("cursor");
        }
        else
        {
            string movimentacao = personagem.GetMovimentacao();
            if (!movimentacao.Contains("W") && Input.GetKeyUp(KeyCode.W))
            {
                personagem.SetMovimentacao(movimentacao + 'W');
            }
            if (!movimentacao.Contains("A") && Input.GetKeyUp(KeyCode.A))
            {
                personagem.SetMovimentacao(movimentacao + 'A');
            }
            if (!movimentacao.Contains("S") && Input.GetKeyUp(KeyCode.S))
            {
                personagem.SetMovimentacao(movimentacao + 'S');
            }
            if (!movimentacao.Contains("D") && Input.GetKeyUp(KeyCode.D))
            {
                personagem.SetMovimentacao(movimentacao + 'D');
            }
        }
    }
    private void ConferirMovPipeta() {
        // The light is lit on every frame of this step and turned off once it passes.
        luzes.ascenderPipeta();
        if (cEquipagem.GetMovPipeta()) {
            CumprirPasso();
            rosa.Falar("interfaceCursor");
            luzes.apagar();
        }
    }
    private void ConferirEquipPipeta() {
        if (cEquipagem.GetEquipouPipeta())
        {
            CumprirPasso();
            rosa.Falar("equiparPipeta");
        }
    }
    private void ConferirExtrairSolucao() {
        luzes.ascenderSolucao();
        if (cExtracao.GetExtraiuSolucao())
        {
            luzes.apagar();
            CumprirPasso();
        }
    }
    private void ConferirInjacaoMicrotubos() {
        // Completes after three distinct tubes are recorded, e.g. "021" after filling tubes 0, 2
        // and 1 in that order.
        if (cExtracao.GetMicrotubosInjetados().Length == 3)
        {
            CumprirPasso();
            luzes.apagar();
            rosa.Falar("desequiparPonteira");
        }
        else
        {
            string microtubo = cExtracao.GetUltimoInjetado();
            string injetados = cExtracao.GetMicrotubosInjetados();
            // Before any injection the last index is "", and Contains("") is true, so nothing is
            // appended; each index is added only the first time it appears.
            if (!injetados.Contains(microtubo)) {
                cExtracao.SetMicrotubosInjetados(injetados + microtubo);
                // Rosa's line plays once, when the first tube is recorded.
                if (cExtracao.GetMicrotubosInjetados().Length == 1) {
                    rosa.Falar("ejetarNosMicrotubos");
                }
            }
        }
    }
    private void ConferirDesequipagemPonteira() {
        luzes.ascenderBecker();
        if (cDescarte.GetDescartou())
        {
            CumprirPasso();
            luzes.apagar();
            rosa.Falar("acoplarPonteira");
        }
    }
    private void ConferirEquipagemPonteira() {
        luzes.ascenderPortaPonteiras();
        if (cDescarte.GetEquipou())
        {
            CumprirPasso();
            luzes.apagar();
            rosa.Falar("contaminacao");
        }
    }
    private void ConferirDesequipagemPipeta() {
        if (personagem.GetObjetoEquipado() == "")
        {
            CumprirPasso();
        }
    }
    private void ConferirEquipagemMicrotubo() {
        if (personagem.GetObjetoEquipado() == "microtubo")
        {
            CumprirPasso();
        }
    }
    private void ConferirMovTermobloco() {
        luzes.ascenderTermobloco();
        // Needs both the microtube in hand and the thermoblock targeted within range.
        if (personagem.GetObjetoEquipado() == "microtubo" && cEquipamento.GetAlvoTermobloco())
        {
            rosa.Falar("interfaceGeral");
            CumprirPasso();
            luzes.apagar();
        }
    }
    private void ConferirDeseqMicrotuboTermobloco() {
        if (cEquipamento.GetTemMicrotuboNoTermobloco())
        {
            CumprirPasso();
        }
    }
    /// <summary>
    /// Last step: instead of CumprirPasso it calls Finalizar, which clears the mission panel, sets
    /// an exploration stage and sets finalizou, so Update stops checking steps.
    /// </summary>
    private void ConferirUtilizacaoTermobloco() {
        if (cEquipamento.GetUtilizacaoTermobloco())
        {
            Finalizar();
        }
    }
    private void Finalizar() {
        interfaces.ZerarMissoes();
        interfaces.AvançarBarra(1, 1);
        rosa.Falar("finalizacao");
        interfaces.SetEtapa("Explore o ambiente", "Utilize a tecla 'I' nos objetos para ativar a interface de Informação sobre eles.");
        finalizou = true;
    }
    /// <summary>
    /// The mission advances first, so the progress bar and stage text read the new step index.
    /// </summary>
    private void CumprirPasso() {
        missao.CumprirPasso();
        interfaces.AvançarBarra(missao.GetQtPassos(), missao.GetPasso());
        EditarEtapa();
    }
    private void EditarEtapa() {
        interfaces.AtivarInterfacesAux(missao.GetPasso());
        interfaces.SetEtapa(missao.GetPassoDaVez(), missao.GetDescricaoDaVez());
    }
}
