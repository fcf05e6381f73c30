/*
 * Plays the closing sequence once the static podeFinalizar is true. It shows the final panel,
 * locks the mouse and runs three dialogues in turn through the Quest NPC box: Rosa, then Rodney,
 * then Rosa again. falante tracks who is speaking (-1 none, 0 Rosa, 1 Rodney) and goes back to -1
 * whenever Quest's queue empties, which lets the next speaker start. During Rodney's lines the
 * current line index selects which data panel is shown, and after Rosa's last line the Desfecho
 * scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIFinalizacao : MonoBehaviour
{
    private Quest quest;
    public GameObject painelFinalizacao; 
    public GameObject painelInicial;
    public GameObject painelDadosIan;
    public GameObject painelDadosAmanda;
    public GameObject painelDadosAurelio;
    public GameObject painelMarcelo;
    public GameObject imagem;
    public static bool podeFinalizar;
    private bool rosaFalou;
    private bool rosaFalou2;
    private bool rodneyFalou;
    /// <summary>
    /// Starts at -1 so the first frame with podeFinalizar set begins Rosa's results lines.
    /// </summary>
    private int falante = -1;

    // Start is called before the first frame update
    void Start()
    {
        quest = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<Quest>();
        painelInicial.SetActive(false);
        painelDadosIan.SetActive(false);
        painelDadosAmanda.SetActive(false);
        painelDadosAurelio.SetActive(false);
        painelFinalizacao.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        if (podeFinalizar)
        {
            Debug.Log(quest.GetPassoAtual());
            painelFinalizacao.SetActive(true);
            // Set every frame while finishing, which keeps the mouse locked for the whole
            // sequence.
            Personagem.travarMouse = true;
            // Quest empties its queue after the last line of a dialogue, and that is how a
            // finished speaker is detected.
            if (falante!= -1 && quest.GetQtFalasRosa() == 0)
            {
                falante = -1;
            }

            if (rosaFalou == false && falante == -1)
            {
                falante = 0;
                painelInicial.SetActive(true);
                FalasFinaisRosas();
                rosaFalou = true;

            }
            else if(rosaFalou == true && !rodneyFalou && falante == -1)
            {
                falante = 1;
                FalasFinaisRodney();
                rodneyFalou = true;
            }

            if (falante == 1)
            {
                ControlarPaineisRodney();
            }

            // The final Rosa lines start only after Rodney's queue has emptied and falante has
            // returned to -1.
            if (falante == -1 && rosaFalou == true && rodneyFalou && !rosaFalou2)
            {
                falante = 0;
                FalaFinalRosa();
                rosaFalou2 = true;
            }

            // rosaFalou2 is set in the same frame her two lines are queued, so the count is
            // nonzero then, and the scene changes only after both lines are read.
            if (rosaFalou2 == true && quest.GetQtFalasRosa() == 0)
            {
                SceneManager.UnloadSceneAsync("Laboratorio");
                SceneManager.LoadScene("Desfecho");
            }

        }
    }
    /// <summary>
    /// Maps Rodney's line index to the panel for the person named in that line: 1 Amanda, 2 and 3
    /// Ian, 4 Marcelo, 5 Aurelio, and above 5 the final image. At index 0 the initial panel stays.
    /// Each step hides only the previous panel, so the index must rise one at a time, as Tab makes
    /// it do.
    /// </summary>
    public void ControlarPaineisRodney()
    {
        int indice = quest.GetFalaAtual();
        if (indice == 1)
        {
            Debug.Log(string.Empty);
            painelInicial.SetActive(false);
            painelDadosAmanda.SetActive(true);
        }
        else if(indice == 2 || indice == 3)
        {
            painelDadosAmanda.SetActive(false);
            painelDadosIan.SetActive(true);
        }
        else if (indice == 4)
        {
            painelDadosIan.SetActive(false);
            painelMarcelo.SetActive(true);
        }
        else if (indice == 5)
        {
            painelMarcelo.SetActive(false);
            painelDadosAurelio.SetActive(true);
        }
        else if (indice > 5)
        {
            painelDadosAurelio.SetActive(false);
            imagem.SetActive(true);
        }
    }
    public void FalasFinaisRosas()
    {
        quest.limparFalasNPC();
        quest.CadastrarFalaNPC("Estes são os resultados. Seria mais fácil se fosse igual nos filmes, onde só aparecesse o nome e a foto do suspeito, não é mesmo? rsrsrsrs...");
        quest.CadastrarFalaNPC("Comparando as sequências de DNA, a amostra 1 é idêntica à amostra 3, o que indica que o sangue coletado na cena do crime pertence à vítima.");
        quest.CadastrarFalaNPC("Pode parecer óbvio, mas é bem comum o assassino acabar se machucando ao esfaquear a vítima e o sangue dele pode se encontrar presente, caso isso ocorra.");
        quest.CadastrarFalaNPC("Em relação ao restante, iremos comparar com os resultados do sequenciamento dos principais suspeitos que o policial Rodney nos disponibilizou.");
        quest.CadastrarFalaNPC("Vou chamá-lo aqui para entregarmos a ele os resultados");
        quest.ativarNPC();
    }

    /// <summary>
    /// Switches the sprite before replacing the queue, then shows the box; his nine lines drive
    /// ControlarPaineisRodney.
    /// </summary>
    public void FalasFinaisRodney()
    {
        quest.TrocarNPC("rodney");
        quest.limparFalasNPC();
        quest.CadastrarFalaNPC("Fico feliz que poderemos analizar os resultados e descobrir se de fato estamos no caminho certo da investigação.");
        quest.CadastrarFalaNPC("Como posso ver aqui, a mecha de cabelo pertence à Amanda, o que é estranho, visto que foi ela quem telefonou para a polícia e disse ter encontrado o corpo quando chegou.");
        quest.CadastrarFalaNPC("A bituca de cigarro pertence à Ian, que era o atual namorado da vítima, o que faz sentido, já que os dois se encontraram para jantar naquela noite.");
        quest.CadastrarFalaNPC("Segundo meus colegas da delegacia, algumas digitais foram encontradas na cena do crime.");
        quest.CadastrarFalaNPC("Uma delas pertence à Marcelo, ex namorado, que ligou várias vezes naquela noite e enviou mensagens em tom ameaçador.");
        quest.CadastrarFalaNPC("A outra, pertence à Aurélio, o colega de trabalho que enviou emails demonstrando raiva em relação à Daniela.");
        quest.CadastrarFalaNPC("Parece que muita coisa aconteceu naquela noite, não é mesmo?");
        quest.CadastrarFalaNPC("Entregarei estas informações ao detetive responsável pelo caso e assim que nossa equipe descobrir de fato o que ocorreu, envio uma cópia do relatório para vocês.");
        quest.CadastrarFalaNPC("Iremos manter contato para que você nos auxilie nos próximos casos.");
        quest.ativarNPC();
    }

    /// <summary>
    /// Any name other than "rodney" restores Rosa's sprite.
    /// </summary>
    public void FalaFinalRosa()
    {
        quest.TrocarNPC("Rosa");
        quest.limparFalasNPC();
        quest.CadastrarFalaNPC("Foi um prazer trabalhar com você! Parabéns por auxiliar na solução deste crime. Agora você é oficialmente um CSI.");
        quest.CadastrarFalaNPC("Assim que o Rodney me enviar o relatório, entrego a você.");
        quest.ativarNPC();
    }
}
