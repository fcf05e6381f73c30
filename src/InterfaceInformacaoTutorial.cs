/*
 * Shows an information panel for one item at a time, filling in a name and a description and
 * enabling that item's preview object. InterfaceInfo acts as a toggle: when the panel is closed it
 * opens for the requested item, and when it is open only a request for the same item closes it.
 * Escape in Update closes whatever is open. itemAtivo remembers the shown item so that closing
 * disables the matching preview. A static counter records how many times the panel has been
 * opened.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterfaceInformacaoTutorial : MonoBehaviour
{
    /// <summary>
    /// Because it is static, every instance shares it and Start does not reset it; it only ever
    /// increases, once per opening.
    /// </summary>
    public static int ativouPainel = 0;
    public GameObject painelInfo;
    /// <summary>
    /// Only AtivarInterface and DesativarInterface change this flag, and each sets it together with
    /// painelInfo's active state so the two agree.
    /// </summary>
    private bool painelAtivo;
    private string itemAtivo;
    public Text nomeItem, descricao;
    public GameObject termobloco, microtubo, pipeta, ponteiras, amostra, centrifuga, vortex, swab;
    
    void Start()
    {
        // The panel starts closed no matter how painelInfo was left in the scene.
        painelAtivo = false;
        painelInfo.SetActive(painelAtivo);
    }

    void Update()
    {
        // The painelAtivo check keeps Escape from calling DesativarInterface with an empty item
        // when nothing is shown.
        if(Input.GetKeyUp(KeyCode.Escape) && painelAtivo == true)
        {
            DesativarInterface(itemAtivo);
            itemAtivo = string.Empty;
        }
    }

    public bool GetPainelAtivo()
    {
        return painelAtivo;
    }

    /// <summary>
    /// Example: InterfaceInfo("pipeta") opens the pipette panel, and a second
    /// InterfaceInfo("pipeta") closes it. Calling InterfaceInfo("termobloco") while the pipette
    /// panel is open does nothing, so switching items needs a close first.
    /// </summary>
    public void InterfaceInfo(string item)
    {
        if(!painelAtivo)
        {
            // The counter and painelAtivo change even for a key that matches no branch in
            // AtivarInterface. In that case the panel opens with no preview enabled and with the
            // previous texts left in place.
            ativouPainel++;
            AtivarInterface(item);
            itemAtivo = item;
        }
        else
        {
            if(itemAtivo == item)
            {
                DesativarInterface(item);
                itemAtivo = string.Empty;
            }
        }
    }

    private void AtivarInterface(string item)
    {
        painelAtivo = true;
        painelInfo.SetActive(true);


        // Each known key enables its own preview object and sets both text fields.
        if(item == "termobloco")
        {
            termobloco.SetActive(true);
            nomeItem.text = "Termobloco";
            descricao.text = "Os termoblocos são uma excelente opção para todos aqueles que precisam de aquecimento preciso e constante com grande " +
            "estabilidade de temperatura. Neste laboratório eles são utilizados juntamente com os microtubos durante o processo de aquecimento.";
        }
        else if(item == "microtubo")
        {
            microtubo.SetActive(true);
            nomeItem.text = "Microtubo";
            descricao.text = "O microtubo Eppendorf ocupa um espaço importante em procedimentos laboratoriai. Ele é bem pequeno e se apresenta como " +
            "uma miniatura dos tubos de ensaio. Além do tamanho menor, outro ponto a ser destacado neste material de laboratório é o fundo afunilado " + 
            "sendo ótimo para experimentos que envolvam pequenas quantidades de reagentes.";
        }
        else if(item == "pipeta")
        {
            pipeta.SetActive(true);
            nomeItem.text = "Pipeta";
            descricao.text = "As micropipetas são equipamentos indispensáveis em qualquer tipo de laboratório, desde laboratórios de universidades para " +
            "pesquisa, até análises clínicas para diagnóstico. Sua principal funcionalidade é realizar a medição de líquidos com precisão.";
        }
        else if(item == "ponteiras")
        {
            ponteiras.SetActive(true);
            nomeItem.text = "Ponteiras";
            descricao.text = "Todos os tipos de pipeta para laboratório são utilizados para transferência e medição de líquidos, e as ponteiras servem para " + 
            "evitar que este material seja derramado ou respingue em alguma superfície — o que poderia prejudicar o procedimento e até levar perigo para os " + 
            "profissionais e ao ambiente laboratorial";
        }
        else if(item == "amostra")
        {
            amostra.SetActive(true);
            nomeItem.text = "amostra";
            descricao.text = "Neste laboratório as amostras colidas na cena do crime serão apresentadas em 2 formatos, em tubo de ensaio e em swab. Sua função no " +
            "laboratório é atuar como agente principal na identificação dos suspeitos do crime. Para colher a amostra em tubo leve a ponteira ao tubo e realize a extração.";
        }
        else if(item == "centrifuga")
        {
            centrifuga.SetActive(true);
            nomeItem.text = "Centrifuga";
            descricao.text = "Objeto laboratorial cujo funcionamento consiste na aplicação de uma força centrífuga para separar diversas fases de diferentes densidades" +
            " de um líquido."; 
        }
        else if(item == "vortex")
        {
            vortex.SetActive(true);
            nomeItem.text = "Vortex";
            descricao.text = "Este equipamento de laboratório é utilizado para a agitação e homogeneização de líquidos contidos em pequenos tubos ou frascos, tal como o microtubo.";
        }
        else if(item == "swab")
        {
            swab.SetActive(true);
            nomeItem.text = "Swab";
            descricao.text = "Neste laboratório as amostras colidas na cena do crime serão apresentadas em 2 formatos, em tubo de ensaio e em swab. Sua função no laboratório" +
            " é atuar como agente principal na identificação dos suspeitos do crime. Para utilziar a swab, basta pegá-la com a tecla 'E'. A partir daí, coloque a ponta da swab" +
            " em um microtubo pelo processo de injeção, tal como é feito com a pipeta.";
        }
    }

    /// <summary>
    /// Only the preview that matches item is hidden. For an empty or unknown key no preview
    /// changes, but the panel still closes.
    /// </summary>
    private void DesativarInterface(string item)
    {
        if(item == "termobloco")
        {
            termobloco.SetActive(false);
        }
        else if(item == "microtubo")
        {
            microtubo.SetActive(false);
        }
        else if(item == "pipeta")
        {
            pipeta.SetActive(false);
        }
        else if(item == "ponteiras")
        {
            ponteiras.SetActive(false);
        }
        else if(item == "amostra")
        {
            amostra.SetActive(false);
        }
         else if(item == "centrifuga")
        {
            centrifuga.SetActive(false);
        }
        else if(item == "vortex")
        {
            vortex.SetActive(false);
        }
        else if(item == "swab")
        {
            swab.SetActive(false);
        }
        // Resetting painelAtivo here lets the next InterfaceInfo call open the panel again.
        painelAtivo = false;
        painelInfo.SetActive(painelAtivo);
    }
}
