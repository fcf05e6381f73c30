/*
 * Shows an information panel describing one piece of lab equipment or one solution, keyed by a
 * string item id. InterfaceInfo is the entry point. It opens the panel through AtivarInterface,
 * which enables the item's own GameObject and fills nomeItem and descricao, or hands ids
 * containing "solucao" to AtivarInterfaceSolucao. painelAtivo and itemAtivo record whether the
 * panel is open and for which id. DesativarInterface hides the item object and the panel, and both
 * InterfaceInfo and the Escape key in Update close through it, so only one item's panel is open at
 * a time.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterfaceInformacao : MonoBehaviour {
    public static int ativouPainel;
    public GameObject painelInfo;
    /// <summary>
    /// True from AtivarInterface until DesativarInterface; GetPainelAtivo exposes it so other
    /// scripts can read whether the panel is open.
    /// </summary>
    private bool painelAtivo;
    /// <summary>
    /// Id of the item whose panel is open, cleared to empty on close; InterfaceInfo compares
    /// against it so only the same id can close the panel.
    /// </summary>
    private string itemAtivo;
    public Text nomeItem, descricao;
    public GameObject termobloco, microtubo, pipeta, ponteiras, amostra, centrifuga, vortex, swab, espectrofotometro, termociclador, eletroforese, solucao;
    void Start() {
        // Starts closed so the first InterfaceInfo call opens the panel rather than closing it.
        painelAtivo = false;
        painelInfo.SetActive (false);
    }

    void Update() {
        // Escape is ignored while nothing is open; the open item's id is passed so its own
        // GameObject is hidden as well as the panel.
        if (Input.GetKeyUp (KeyCode.Escape) && painelAtivo) {
            DesativarInterface (itemAtivo);
            itemAtivo = string.Empty;
        }
    }

    public bool GetPainelAtivo() {
        return painelAtivo;
    }


    /// <summary>
    /// Toggles the panel for item. While it is closed, the call opens it and records item. While it
    /// is open, only the same id closes it; a call for a different id is ignored, so the current
    /// panel must be closed first. Example: InterfaceInfo("pipeta") opens, InterfaceInfo("vortex")
    /// does nothing, InterfaceInfo("pipeta") closes.
    /// </summary>
    public void InterfaceInfo(string item) {
        if (!painelAtivo) {
            // Each opening adds one to the static counter on InterfaceInformacaoTutorial, not to
            // this class's own ativouPainel.
            InterfaceInformacaoTutorial.ativouPainel++;
            AtivarInterface (item);
            itemAtivo = item;
        } else if(itemAtivo == item) {
            DesativarInterface (item);
            itemAtivo = string.Empty;
        }
    }

    /// <summary>
    /// Ids are matched exactly, solucao0 to solucao6; all share the one solucao GameObject and
    /// differ only in the texts. Two of them set an empty description. An id containing "solucao"
    /// that matches none of these shows the solucao object with whatever texts the panel held
    /// before.
    /// </summary>
    private void AtivarInterfaceSolucao(string item) {
        solucao.SetActive (true);
        if (item.Equals ("solucao0")) {
            nomeItem.text = "S. Lise Celular";
            descricao.text = "A solução de lise é assim denominada devido a sua função de rompimento da membrana plasmática e outras membranas. O detergente permite a desestruturação das moléculas de lipídios das membranas biológicas.";
        } else if (item.Equals ("solucao1")) {
            nomeItem.text = "S. Precipitacao Proteica";
            descricao.text = "A precipitação de proteínas pela alta concentração de sais é um processo muito importante para a separação de misturas complexas de proteínas, uma vez que a concentração de sal necessária para precipitação é diferente para cada proteína.";
        } else if (item.Equals ("solucao2")) {
            nomeItem.text = "S. Lise Proteica";
            descricao.text = "Uma boa forma de lisar células em cultura de forma a manter a conformação da maioria das proteínas é através do uso de um detergente fraco. Isto permite com que proteínas de interesse sejam purificadas por imunoprecipitação ou cromatografia.";
        } else if (item.Equals ("solucao3")) {
            nomeItem.text = "SolucaoRNAse";
            descricao.text = "";
        } else if (item.Equals ("solucao4")) {
            nomeItem.text = "Isopropanol";
            descricao.text = "O etanol e isopropanol são utilizados em protocolos de extração de DNA, como agentes precipitantes, mas adequações de protocolos devem ser realizadas em virtude das diferentes amostras vegetais.";
        } else if (item.Equals ("solucao5")) {
            nomeItem.text = "Ethanol";
            descricao.text = "A precipitação do DNA é feita por meio da utilização de etanol absoluto associado a uma solução com alta concentração de um sal catiônico. O etanol induz a transição estrutural nas moléculas de ácido, fazendo-as se agregarem, com conseqüente precipitação.";
        } else if (item.Equals ("solucao6")) {
            nomeItem.text = "SolucaoReidratacaoDNA";
            descricao.text = "";
        }
    }

    /// <summary>
    /// Marks the panel open before choosing its content. The "solucao" substring test comes first,
    /// so any id containing it takes the solution branch. Other ids must equal an equipment name
    /// exactly. An unknown id still opens the panel and sets painelAtivo, but it enables no item
    /// object and keeps the previous texts.
    /// </summary>
    private void AtivarInterface(string item) {
        painelAtivo = true;
        painelInfo.SetActive (true);
        if (item.Contains ("solucao")) {
            AtivarInterfaceSolucao (item);
        } else if(item == "termobloco") {
            termobloco.SetActive(true);
            nomeItem.text = "Termobloco";
            descricao.text = "Os termoblocos são uma excelente opção para todos aqueles que precisam de aquecimento preciso e constante com grande estabilidade de temperatura. Neste laboratório eles são utilizados juntamente com os microtubos durante o processo de aquecimento.";
        } else if(item == "microtubo") {
            microtubo.SetActive(true);
            nomeItem.text = "Microtubo";
            descricao.text = "O microtubo Eppendorf ocupa um espaço importante em procedimentos laboratoriai. Ele é bem pequeno e se apresenta como uma miniatura dos tubos de ensaio. Além do tamanho menor, outro ponto a ser destacado neste material de laboratório é o fundo afunilado sendo ótimo para experimentos que envolvam pequenas quantidades de reagentes.";
        } else if(item == "pipeta") {
            pipeta.SetActive(true);
            nomeItem.text = "Pipeta";
            descricao.text = "As micropipetas são equipamentos indispensáveis em qualquer tipo de laboratório, desde laboratórios de universidades para pesquisa, até análises clínicas para diagnóstico. Sua principal funcionalidade é realizar a medição de líquidos com precisão.";
        } else if(item == "ponteiras") {
            ponteiras.SetActive(true);
            nomeItem.text = "Ponteiras";
            descricao.text = "Todos os tipos de pipeta para laboratório são utilizados para transferência e medição de líquidos, e as ponteiras servem para evitar que este material seja derramado ou respingue em alguma superfície — o que poderia prejudicar o procedimento e até levar perigo para os profissionais e ao ambiente laboratorial";
        } else if(item == "amostra") {
            amostra.SetActive(true);
            nomeItem.text = "amostra";
            descricao.text = "Neste laboratório as amostras colidas na cena do crime serão apresentadas em 2 formatos, em tubo de ensaio e em swab. Sua função no laboratório é atuar como agente principal na identificação dos suspeitos do crime. Para colher a amostra em tubo leve a ponteira ao tubo e realize a extração.";
        } else if(item == "centrifuga") {
            centrifuga.SetActive(true);
            nomeItem.text = "Centrifuga";
            descricao.text = "Objeto laboratorial cujo funcionamento consiste na aplicação de uma força centrífuga para separar diversas fases de diferentes densidades de um líquido.";
        } else if(item == "vortex") {
            vortex.SetActive(true);
            nomeItem.text = "Vortex";
            descricao.text = "Este equipamento de laboratório é utilizado para a agitação e homogeneização de líquidos contidos em pequenos tubos ou frascos, tal como o microtubo.";
        } else if(item == "swab") {
            swab.SetActive(true);
            nomeItem.text = "Swab";
            descricao.text = "Neste laboratório as amostras colidas na cena do crime serão apresentadas em 2 formatos, em tubo de ensaio e em swab. Sua função no laboratório é atuar como agente principal na identificação dos suspeitos do crime. Para utilziar a swab, basta pegá-la com a tecla 'E'. A partir daí, coloque a ponta da swab em um microtubo pelo processo de injeção, tal como é feito com a pipeta.";
        } else if(item == "espectrofotometro") {
            espectrofotometro.SetActive(true);
            nomeItem.text = "Espectrofotometro";
            descricao.text = "Aparelho amplamente utilizado em laboratórios, cuja função é a de medir e comparar a quantidade de luz (energia radiante) absorvida por uma determinada solução. Ou seja, ele é usado para medir (identificar e determinar) a concentração de substâncias, que absorvem energia radiante, em um solvente.";
        } else if (item == "termociclador") {
            termociclador.SetActive (true);
            nomeItem.text = "Termociclador";
            descricao.text = "Equipamento que automatiza o processo de amplificação de uma sequência específica de DNA a partir de uma pequena amostra.";
        } else if (item == "eletroforese") {
            eletroforese.SetActive (true);
            nomeItem.text = "Eletroforese";
            descricao.text = "A eletroforese é um método habitualmente usado para separar e também purificar macromoléculas, principalmente ácidos nucleicos e proteínas. Essas macromoléculas são submetidas a um campo elétrico, na qual migram para um polo positivo ou negativo de acordo com a sua carga.";
        }
    }
    /// <summary>
    /// Hides the item's GameObject using the same id rules as AtivarInterface, exact names first
    /// and the "solucao" substring last. The panel is hidden and painelAtivo cleared for any id,
    /// even one that matched nothing, so a close request always closes the panel.
    /// </summary>
    private void DesativarInterface(string item) {
        if (item == "termobloco")
            termobloco.SetActive (false);
        else if (item == "microtubo")
            microtubo.SetActive (false);
        else if (item == "pipeta")
            pipeta.SetActive (false);
        else if (item == "ponteiras")
            ponteiras.SetActive (false);
        else if (item == "amostra")
            amostra.SetActive (false);
        else if (item == "centrifuga")
            centrifuga.SetActive (false);
        else if (item == "vortex")
            vortex.SetActive (false);
        else if (item == "swab")
            swab.SetActive (false);
        else if (item == "espectrofotometro")
            espectrofotometro.SetActive (false);
        else if (item == "termociclador")
            termociclador.SetActive (false);
        else if (item == "eletroforese")
            eletroforese.SetActive (false);
        else if (item.Contains("solucao"))
            solucao.SetActive (false);
        painelAtivo = false;
        painelInfo.SetActive (false);
    }
}
