/*
 * Drives the heads-up panels of the lab scene: prompts, equipment and solution panels, microtube
 * and spectrophotometer readouts, timers, the end-of-lab summary and the exit confirmation. Other
 * scripts call the paired Ativar and Desativar methods. Several prompts store the name of whoever
 * opened them (nomeEquipamento, nomeEquipavel, nomeDesequipar), so a release from any other caller
 * is ignored. Update handles F1 for the two-step exit, Escape to close the exit prompt, pipette,
 * debug and spectrophotometer panels, and F12 to show the debug panel. qtAmostrasAnalisadas
 * chooses which result slot FinalizarLaboratorio fills.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Interfaces : MonoBehaviour {
	public GameObject painelSolucoes;
	/// <summary>
	/// Entries are matched by GameObject name in AtivarInterfaceSolucao, so each object's name must
	/// equal the id its caller passes.
	/// </summary>
	public GameObject[] imagensSolucoes = new GameObject[7];
	public Text nomeSolucao;
    public GameObject painelMicrotubos1, painelMicrotubos2;
    public Image bolaCentroImg;
    public Text bolaCentroTexto;
    /// <summary>
    /// Mirrors painelMicrotubos2's visibility so the parameterless overload can flip it; both
    /// AtivarInterface2Microtubo overloads keep it in step.
    /// </summary>
    private bool p2MicrotuboAtivo;
    public GameObject tempo, img;
    public Text texto;
    public GameObject pipeta;
    /// <summary>
    /// Set on the first AtivarInterfacePipeta call and never cleared, so that method opens the
    /// pipette panel at most once per scene.
    /// </summary>
    private bool pipetaJaAtivou;
    public GameObject equipamentos, centrifuga;
    public Text tituloEquipamentos;
    /// <summary>
    /// Empty means no equipment owns the generic panel; AtivarEquipamento and DesativarEquipamento
    /// compare against this.
    /// </summary>
    private string nomeEquipamento = string.Empty;
    public GameObject equipaveis;
    public Text tituloEquipaveis;
    private string nomeEquipavel = string.Empty;
    public GameObject amostra, swab;
    public Text tituloSwab;
    public GameObject pipetar, injetar, desequipar;
    private string nomeDesequipar = string.Empty;
    public GameObject debug, vortex;
    public Text textoDebug;

    public GameObject painelEspectro;
    public Text numeroAmostra, A260_280, quantificacao;
    public GameObject painelErroEspectro;
    public Text erroEspectro;
    public GameObject[] imagensNumeros = new GameObject[4];
    public GameObject lixeira, portaPonteiras;
    public GameObject[] microtubosCarcasa;
    public GameObject termociclador, placaTermociclador;
    public GameObject painelFinalizacao;
    public GameObject tempoAmostra1, tempoAmostra2, tempoAmostra3, tempoAmostra4;
    public Image imgTempoAmostra1, imgTempoAmostra2, imgTempoAmostra3, imgTempoAmostra4;
    public Text textoTempoAmostra1, textoTempoAmostra2, textoTempoAmostra3, textoTempoAmostra4;
    private int qtAmostrasAnalisadas;
    public GameObject saida;
    /// <summary>
    /// Armed by the first InterfaceSair call; a second call while armed leaves the scene. Escape
    /// disarms it.
    /// </summary>
    private bool sair;
    public GameObject carregamento, layout;

    /// <summary>
    /// Hides the prompts and panels that must start closed.
    /// </summary>
    public void Start() {
        saida.SetActive(false);
        painelFinalizacao.SetActive (false);
        termociclador.SetActive(false);
        lixeira.SetActive(false);
        portaPonteiras.SetActive(false);
        painelErroEspectro.SetActive(false);
        painelEspectro.SetActive(false);
        amostra.SetActive(false);
        tempo.SetActive(false);
        debug.SetActive(false);
        equipamentos.SetActive(false);
        equipaveis.SetActive(false);
        swab.SetActive(false);
        pipetar.SetActive(false);
        injetar.SetActive(false);
        desequipar.SetActive(false);
        centrifuga.SetActive(false);
    }
    void Update() {
        if (Input.GetKeyUp (KeyCode.F1)) {
            InterfaceSair ();
        }
        // Escape also cancels a pending exit, so the next F1 only asks again. Once
        // AtivarInterfacePipeta has run, the pipette panel hidden here stays hidden.
        if (Input.GetKeyUp (KeyCode.Escape)) {
            sair = false;
            saida.SetActive (false);
            pipeta.SetActive (false);
            debug.SetActive (false);
            painelEspectro.SetActive (false);
            painelErroEspectro.SetActive (false);
        }
        if (Input.GetKeyUp (KeyCode.F12))
            debug.SetActive (true);
    }

    /// <summary>
    /// Records the caller's name, so only DesativarDesequipar with the same name hides the prompt;
    /// a later AtivarDesequipar replaces the owner.
    /// </summary>
    public void AtivarDesequipar(string nomeDesequipar) {
        desequipar.SetActive (true);
        this.nomeDesequipar = nomeDesequipar;
    }
    public void DesativarDesequipar(string nomeDesequipar) {
        if (this.nomeDesequipar.Equals (nomeDesequipar)) {
            desequipar.SetActive (false);
            this.nomeDesequipar = string.Empty;
        }
    }
    public void AtivarPainelPlacaPCR() {
        placaTermociclador.SetActive (true);
    }
    public void DesativarPainelPlacaPCR() {
        placaTermociclador.SetActive (false);
    }
    public void AtivarPainelTermociclador() {
        termociclador.SetActive(true);
    }
    public void DesativarPainelTermociclador() {
        termociclador.SetActive (false);
    }
    public void AtivarPipetar() {
        pipetar.SetActive (true);
    }
    public void DesativarPipetar() {
        pipetar.SetActive (false);
    }
    public void AtivarInjetar() {
        injetar.SetActive (true);
    }
    public void DesativarInjetar() {
        injetar.SetActive (false);
    }
    /// <summary>
    /// Values 0, 1 and 2 choose the title; any other value keeps the previous title but still shows
    /// the panel.
    /// </summary>
    public void AtivarSwab(int nomeSwab) {
        if (nomeSwab == 0)
            tituloSwab.text = "2 - Bituca de Cigarro";
        else if (nomeSwab == 1)
            tituloSwab.text = "3 - Saliva Vítima";
        else if (nomeSwab == 2)
            tituloSwab.text = "4 - Fio de Cabelo";
        swab.SetActive (true);
    }
    public void DesativarSwab() {
        swab.SetActive (false);
    }
    public void AtivarAmostra() {
        amostra.SetActive (true);
    }
    public void DesativarAmostra() {
        amostra.SetActive (false);
    }
    public void AtivarLixeira() {
        lixeira.SetActive (true);
    }
    public void DesativarLixeira() {
        lixeira.SetActive (false);
    }
    public void AtivarUpPonteira() {
        portaPonteiras.SetActive (true);
    }
    public void DesativarUpPonteira() {
        portaPonteiras.SetActive (false);
    }
    /// <summary>
    /// Follows the same ownership rule as the unequip prompt: the last caller owns it and only that
    /// name closes it. The name also becomes the panel title.
    /// </summary>
    public void AtivarEquipavel(string nomeEquipavel) {
        equipaveis.SetActive (true);
        tituloEquipaveis.text = nomeEquipavel;
        this.nomeEquipavel = nomeEquipavel;
    }
    public void DesativarEquipavel(string nomeEquipavel) {
        if (this.nomeEquipavel.Equals (nomeEquipavel)) {
            this.nomeEquipavel = string.Empty;
            equipaveis.SetActive (false);
        }
    }
    /// <summary>
    /// The centrifuge always takes over: it closes the generic panel and becomes the owner even
    /// while another machine owns it. Other equipment only opens the generic panel when nothing
    /// owns it, so the first one shown wins until it is released.
    /// </summary>
    public void AtivarEquipamento(string nomeEquipamento) {
        if (nomeEquipamento.Equals ("Centrifuga")) {
            equipamentos.SetActive (false);
            centrifuga.SetActive (true);
            this.nomeEquipamento = nomeEquipamento;
        } else if (this.nomeEquipamento.Equals (string.Empty)) {
            equipamentos.SetActive (true);
            tituloEquipamentos.text = nomeEquipamento;
            this.nomeEquipamento = nomeEquipamento;
        }
        // The vortex panel follows any call named "Vortex", whether or not that call won the
        // generic panel.
        if(nomeEquipamento.Equals ("Vortex"))
            vortex.SetActive (true);
    }
    /// <summary>
    /// The centrifuge panel closes only for "Centrifuga" while it owns the slot, and the generic
    /// panel only for its owner's name. Example: Vortex opens the generic panel, then Centrifuga
    /// takes over. DesativarEquipamento("Vortex") then leaves Centrifuga as owner but still hides
    /// the vortex panel below.
    /// </summary>
    public void DesativarEquipamento(string nomeEquipamento) {
        if (nomeEquipamento.Equals ("Centrifuga")) {
            if (this.nomeEquipamento.Equals (nomeEquipamento)) {
                this.nomeEquipamento = string.Empty;
                centrifuga.SetActive (false);
            }
        } else {
            if (this.nomeEquipamento.Equals (nomeEquipamento)) {
                equipamentos.SetActive (false);
                this.nomeEquipamento = string.Empty;
            }
        }
        if(nomeEquipamento.Equals ("Vortex"))
            vortex.SetActive (false);
    }
    public void AdicionarTextoDebug(string texto) {
        textoDebug.text = texto;
    }
    /// <summary>
    /// Expects repeated calls with the time left. Each call shows the value with one decimal, so
    /// 12.34 gives "12.3" in the current culture's format. It also turns img by 5 degrees about its
    /// own z axis as a spinner, and hides the timer once the value reaches 0.3 or less.
    /// </summary>
    public void AtivarTempo(float tempo) {
        this.tempo.SetActive (true);
        texto.text = tempo.ToString ("0.0");
        img.transform.Rotate (0, 0, 5, Space.Self);
        if(tempo <= 0.3) {
            this.tempo.SetActive (false);
        }
    }
    /// <summary>
    /// Shows the panel and the one image whose GameObject name equals nomeSolucao, hiding every
    /// other image. The label text is set only for the seven listed names, so a matching image with
    /// another name keeps the previous label. If nothing matches, all images are hidden and the
    /// label is left as it was.
    /// </summary>
    public void AtivarInterfaceSolucao(string nomeSolucao) {
        painelSolucoes.SetActive (true);
        for (int a = 0; a < imagensSolucoes.Length; a++) {
            if (imagensSolucoes [a].name.Equals (nomeSolucao)) {
                imagensSolucoes [a].SetActive (true);
                this.nomeSolucao.gameObject.SetActive (true);
                if(nomeSolucao.Equals("SolucaoLiseProteica"))
                    this.nomeSolucao.text = "Solução de Lise Proteica";
                else if(nomeSolucao == "SolucaoPrecipitacao")
                    this.nomeSolucao.text = "Solução de Precipitação";
                else if(nomeSolucao == "SolucaoLiseCelular")
                    this.nomeSolucao.text = "Solução de Lise Celular";
                else if(nomeSolucao == "SolucaoEthanol")
                    this.nomeSolucao.text = "Ethanol";
                else if(nomeSolucao == "SolucaoRNAse")
                    this.nomeSolucao.text = "Solução de RNAse";
                else if(nomeSolucao == "SolucaoIsopropanol")
                    this.nomeSolucao.text = "Solucao de Isopropanol";
                else if(nomeSolucao == "SolucaoReidratacaoDNA")
                    this.nomeSolucao.text = "Solucao de Reidratação do DNA";
            }
            else
                imagensSolucoes [a].SetActive (false);
        }
    }

    public void DesativarInterfaceSolucao() {
        painelSolucoes.SetActive (false);
    }

    public void AtivarInterfaceMicrotubo(bool ativar) {
        painelMicrotubos1.SetActive(ativar);
    }

    /// <summary>
    /// indice 1 to 4 gives the centre ball a fixed colour and its digit; any other value gives
    /// white and "?". The panel is shown or hidden according to ativar either way, and the colour
    /// is set even when hiding.
    /// </summary>
    public void AtivarInterfaceMicrotubo(bool ativar, int indice) {
        painelMicrotubos1.SetActive (ativar);
        if (indice == 1) {
            bolaCentroImg.color = Color.green;
            bolaCentroTexto.text = "1";
        } else if (indice == 2) {
            bolaCentroImg.color = Color.red;
            bolaCentroTexto.text = "2";
        } else if (indice == 3) {
            bolaCentroImg.color = Color.blue;
            bolaCentroTexto.text = "3";
        } else if (indice == 4) {
            bolaCentroImg.color = new Color32 (185, 209, 255, 255);
            bolaCentroTexto.text = "4";
        } else {
            bolaCentroImg.color = Color.white;
            bolaCentroTexto.text = "?";
        }
    }
    /// <summary>
    /// Flips the second microtube panel, using p2MicrotuboAtivo as its current state.
    /// </summary>
    public void AtivarInterface2Microtubo() {
        if (p2MicrotuboAtivo) {
            painelMicrotubos2.SetActive(false);
            p2MicrotuboAtivo = false;
        } else {
            painelMicrotubos2.SetActive(true);
            p2MicrotuboAtivo = true;
        }
    }

    public void AtivarInterface2Microtubo(bool ativar) {
        painelMicrotubos2.SetActive (ativar);
        p2MicrotuboAtivo = ativar;
    }

    /// <summary>
    /// indice is 1-based: 2 colours imagensNumeros[1] green and whitens the rest. -1, or any value
    /// outside 1 to the array length, leaves all white.
    /// </summary>
    public void ColorirImagem(int indice) {
        for (int a = 0; a < imagensNumeros.Length; a++) {
            if (indice == -1)
                imagensNumeros [a].GetComponent<Image> ().color = Color.white;
            else if (a == indice - 1)
                imagensNumeros [a].GetComponent<Image> ().color = Color.green;
            else
                imagensNumeros [a].GetComponent<Image> ().color = Color.white;
        }
    }
    public bool GetP2MicrotuboAtivo() {
        return p2MicrotuboAtivo;
    }

    /// <summary>
    /// Does nothing after the first call, even if the panel has since been hidden by
    /// DesativarInterfacePipeta or Escape.
    /// </summary>
    public void AtivarInterfacePipeta() {
        if (!pipetaJaAtivou) {
            pipeta.SetActive (true);
            pipetaJaAtivou = true;
        }
    }

    public void DesativarInterfacePipeta() {
        pipeta.SetActive(false);
    }

    /// <summary>
    /// resultado 0 to 4 selects a fixed quantity, A260/280 text and colour, and shows the panel
    /// labelled with "#" and nomeMt. Any other value only logs and leaves the panel as it was.
    /// Color.grey and Color.gray are the same value, so results 3 and 4 look alike.
    /// </summary>
    public void AtivarInterfaceEspectro(int nomeMt, int resultado) {
        Debug.Log (nomeMt + "  " + resultado);
        if(resultado == 0) {
            painelEspectro.SetActive(true);
            numeroAmostra.text = "#" + nomeMt.ToString();
            quantificacao.text = "50 μg/μl";
            A260_280.text = "1,32 nm";
            quantificacao.color = Color.green;
            A260_280.color = Color.green;
        } else if(resultado == 1) {
            painelEspectro.SetActive(true);
            numeroAmostra.text = "#" + nomeMt.ToString();
            quantificacao.text = "0,8 μg/μl";
            A260_280.text = "0,5 nm";
            quantificacao.color = Color.red;
            A260_280.color = Color.red;
        } else if(resultado == 2) {
            painelEspectro.SetActive(true);
            numeroAmostra.text = "#" + nomeMt.ToString();
            quantificacao.text = "30 μg/μl";
            A260_280.text = "0,9 nm";
            quantificacao.color = Color.yellow;
            A260_280.color = Color.yellow;
        } else if(resultado == 3) {
            painelEspectro.SetActive(true);
            numeroAmostra.text = "#" + nomeMt.ToString();
            quantificacao.text = "100 μg/μl";
            A260_280.text = "2,3 nm";
            quantificacao.color = Color.grey;
            A260_280.color = Color.grey;
        } else if(resultado == 4) {
            painelEspectro.SetActive(true);
            numeroAmostra.text = "#" + nomeMt.ToString();
            quantificacao.text = "1,2 μg/μl";
            A260_280.text = "1,82 nm";
            quantificacao.color = Color.gray;
            A260_280.color = Color.gray;
        }
    }

    /// <summary>
    /// Shows the error panel with the given text; Escape hides it.
    /// </summary>
    public void EmitirErro(string erro) {
        painelErroEspectro.SetActive(true);
        erroEspectro.text = erro;
    }
    /// <summary>
    /// qtAmostrasAnalisadas picks the slot: 0 fills slot 1 and 3 fills slot 4, and at 4 nothing
    /// changes. Like AtivarTempo, it expects repeated calls with a countdown. Each call shows the
    /// value and spins the slot's image, and at 0.3 or less the image turns green and the text
    /// becomes "Ok". Example: with two samples counted, FinalizarLaboratorio(0.2) marks slot 3
    /// done.
    /// </summary>
    public void FinalizarLaboratorio(float tempo) {
        if (qtAmostrasAnalisadas == 0) {
            painelFinalizacao.SetActive (true);
            tempoAmostra1.SetActive (true);
            textoTempoAmostra1.text = tempo.ToString ("0.0");
            imgTempoAmostra1.transform.Rotate (0, 0, 5, Space.Self);
            if (tempo <= 0.3) {
                imgTempoAmostra1.color = Color.green;
                textoTempoAmostra1.text = "Ok";
            }
        }else if (qtAmostrasAnalisadas == 1) {
            painelFinalizacao.SetActive (true);
            tempoAmostra2.SetActive (true);
            textoTempoAmostra2.text = tempo.ToString ("0.0");
            imgTempoAmostra2.transform.Rotate (0, 0, 5, Space.Self);
            if (tempo <= 0.3) {
                imgTempoAmostra2.color = Color.green;
                textoTempoAmostra2.text = "Ok";
            }
        }else if (qtAmostrasAnalisadas == 2) {
            painelFinalizacao.SetActive (true);
            tempoAmostra3.SetActive (true);
            textoTempoAmostra3.text = tempo.ToString ("0.0");
            imgTempoAmostra3.transform.Rotate (0, 0, 5, Space.Self);
            if (tempo <= 0.3) {
                imgTempoAmostra3.color = Color.green;
                textoTempoAmostra3.text = "Ok";
            }
        }else if (qtAmostrasAnalisadas == 3) {
            painelFinalizacao.SetActive (true);
            tempoAmostra4.SetActive (true);
            textoTempoAmostra4.text = tempo.ToString ("0.0");
            imgTempoAmostra4.transform.Rotate (0, 0, 5, Space.Self);
            if (tempo <= 0.3) {
                imgTempoAmostra4.color = Color.green;
                textoTempoAmostra4.text = "Ok";
            }
        }
    }

    public int GetQtAmostrasAnalizadas() {
        return qtAmostrasAnalisadas;
    }

    /// <summary>
    /// Capped at 4 so the count stays within the four result slots.
    /// </summary>
    public void UpQtAmostrasAnalizadas() {
        if(qtAmostrasAnalisadas < 4)
            qtAmostrasAnalisadas++;
    }

    /// <summary>
    /// Two-step exit. The first call shows the confirmation and arms sair. The second hides the
    /// layout, shows the loading screen, unloads "Laboratorio" and loads "Inicio". The exit prompt
    /// stays shown until the scene changes.
    /// </summary>
    public void InterfaceSair() {
        if (sair) {
            sair = false;
            layout.SetActive(false);
            carregamento.SetActive(true);
            SceneManager.UnloadSceneAsync ("Laboratorio");
            SceneManager.LoadScene ("Inicio");
        } else {
            sair = true;
            saida.SetActive (true);
        }
    }
}
