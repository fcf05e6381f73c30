/*
 * Manages the laboratory's mission checklist and a single NPC dialogue box. Q toggles the mission
 * panel; steps go into the first empty one of six slots and are ticked off in order by
 * CompletarEtapa. The NPC box shows falasNPC one line at a time and advances on Tab; when the
 * index passes the end it clears the list, hides itself and resets. Callers load lines with
 * CadastrarFalaNPC or a Falas method and then call ativarNPC.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Quest : MonoBehaviour
{
  public GameObject painelMissao;
  private bool ativadoPainelMissao;
  public Text titulo;
  public Text subtitulo;
  public GameObject[] etapas = new GameObject[6];
  public Text[] textoEtapas = new Text[6];
  public GameObject[] imgEtapaCompleta= new GameObject[6];
  public int etapasCumpridas;
  public int qtEtapas;
  public Sprite imgNPCRosa;
  public Sprite imgNPCRodney;
  public Image imgNPC;
  /// <summary>
  /// Shared line queue. GetQtFalasRosa returns its size whichever speaker sprite is shown, and the
  /// size becomes 0 when a dialogue finishes.
  /// </summary>
  public ArrayList falasNPC = new ArrayList();
  /// <summary>
  /// Starts true so the ten lines from falasIniciais play when the scene starts.
  /// </summary>
  private bool ativadoNPC = true;
  public GameObject painelNPC;
  public Text textoNPC;
  private int falaAtual;

  // Start is called before the first frame update
  void Start()
  {
    inicializarMissao();
    painelNPC.SetActive(true);
    falasIniciais();
  }

  // Update is called once per frame
  void Update()
  {
    if (Input.GetKeyUp(KeyCode.Q))
    {
      ControlarAtivacaoPainel();
    }

    if (ativadoNPC == true)
    {
      painelNPC.SetActive(true);

      if (Input.GetKeyUp(KeyCode.Tab))
      {
        falaAtual++;
      }

      // An empty queue ends at once, so calling ativarNPC with no lines loaded just hides the box
      // on the next frame. With 10 lines, the tenth Tab makes falaAtual 10 and ends the dialogue.
      if (falaAtual >= falasNPC.Count)
      {
        limparFalasNPC();
        desativarNPC();
        falaAtual = 0;
      }
      else
      {
        textoNPC.text = falasNPC[falaAtual].ToString();
      }
    }
    else
    {
      painelNPC.SetActive(false);
    }
  }

  private void inicializarMissao()
  {
    ativadoPainelMissao = false;
    painelMissao.SetActive(false);
  }
  public int GetFalaAtual()
  {
    return falaAtual;
  }

  /// <summary>
  /// Only the exact string "rodney" selects Rodney's sprite; any other value, such as "Rosa",
  /// selects Rosa's.
  /// </summary>
  public void TrocarNPC(string nomeNPC)
  {
    if (nomeNPC == "rodney")
    {
      imgNPC.GetComponent<Image>().sprite = imgNPCRodney;
    }
    else
    {
      imgNPC.GetComponent<Image>().sprite = imgNPCRosa;
    }
  }

  public int GetQtFalasRosa()
  {
    return falasNPC.Count;
  }
  public void ControlarAtivacaoPainel()
  {
    if (ativadoPainelMissao)
    {
      painelMissao.SetActive(false);
      ativadoPainelMissao = false;
    }
    else
    {
      painelMissao.SetActive(true);
      ativadoPainelMissao = true;
    }
  }

  public void DesativarPainelMissao()
  {
    ativadoPainelMissao = false;
    painelMissao.SetActive(false);
  }
  public void AtualizarTitulo(string titulo)
  {
    this.titulo.text = titulo;
  }

  public void AtualizarSubtitulo(string subtitulo)
  {
    this.subtitulo.text = subtitulo;
  }

  /// <summary>
  /// A slot counts as free when its text is empty, as LimparEtapas leaves it. When all six slots
  /// are filled, the step is dropped and qtEtapas stays unchanged.
  /// </summary>
  public void AdicionarMissao(string etapa)
  {
    for (int i = 0; i < etapas.Length; i++)
    {
      if (textoEtapas[i].text.Equals(string.Empty))
      {
        etapas[i].SetActive(true);
        textoEtapas[i].gameObject.SetActive(true);
        textoEtapas[i].text = etapa;
        qtEtapas++;
        break;
      }
    }
  }

  public int GetQtPassos()
  {
    return qtEtapas;
  }

  /// <summary>
  /// Completion images are marked strictly in slot order from 0. etapasCumpridas is both the next
  /// image index and the result of GetPassoAtual.
  /// </summary>
  public void CompletarEtapa()
  {
    imgEtapaCompleta[etapasCumpridas].SetActive(true);
    etapasCumpridas++;
  }

  /// <summary>
  /// Resets both counters and hides all six slots, which makes every slot free for AdicionarMissao
  /// again.
  /// </summary>
  public void LimparEtapas()
  {
    qtEtapas = 0;
    etapasCumpridas = 0;
    for (int i = 0; i < etapas.Length; i++)
    {
      textoEtapas[i].text = string.Empty;
      textoEtapas[i].gameObject.SetActive(false);
      imgEtapaCompleta[i].SetActive(false);
      etapas[i].SetActive(false);
    }
  }

  public int GetPassoAtual()
  {
    return etapasCumpridas;
  }

  public void CadastrarFalaNPC(string texto)
  {
    falasNPC.Add(texto);
  }

  public void ativarNPC()
  {
    painelNPC.SetActive(true);
    ativadoNPC = true;
  }

  public void desativarNPC()
  {
    painelNPC.SetActive(false);
    ativadoNPC = false;
  }

  public void limparFalasNPC()
  {
    falasNPC.Clear();
  }
  public void falasIniciais()
  {
    falasNPC.Add("Bem-vindo(a) ao Laboratório de Genética e Biologia Molecular.");
    falasNPC.Add("Fico feliz em podermos trabalhar juntos de novo! Vejo que você já avançou bastante no seu primeiro caso. Impressionante!");
    falasNPC.Add("Temos muito trabalho pela frente para ajudar a polícia a identificar o responsável por esse crime!");
    falasNPC.Add("Utilize tudo o que aprendeu na sala de treinamento para desempenhar um bom papel na resolução deste crime.");
    falasNPC.Add("Utilize a tecla 'Q' para ver suas missões e o que você deve realizar. Na dúvida sobre qualquer objeto aperte 'I' com o cursor apontado para ele.");
    falasNPC.Add("Caso esqueça as teclas de atalho, vá ao menu pela tecla 'M'");
    falasNPC.Add("O primeiro passo será a Extração de DNA do material coletado!");
    falasNPC.Add("Para te ajudar, eu já reservei cada amostra em um recipiente específico: A amostra de sangue está no tubo de ensaio e as demais estão nos swabs em cima da bancada.");
    falasNPC.Add("Para este passo você deverá colocar 1 amostra em cada microtubo, totalizando 4 microtubos. Para isso utilize a pipeta quando for extrair a amostra e equipe os swabs.");
    falasNPC.Add("Agora é com você! Após o término da extração, voltarei para te auxiliar nos próximos passos.");
  }
  /// <summary>
  /// Most Falas methods clear the queue first, replacing any dialogue in progress.
  /// </summary>
  public void FalasDeErro()
  {
    limparFalasNPC();
    falasNPC.Add("Bom, me parece que sua extração não ocorreu como o planejado. Para ver detalhes do seu erro, vá ao Menu e clique em 'Resultados'. ");
    falasNPC.Add("Não se preocupe, as vezes isso acontece. Por sorte eu aproveitei e também fiz a extração. É só você ficar mais atendo da próxima vez.");
  }

  public void FalasDeSucesso()
  {
    limparFalasNPC();
    falasNPC.Add("Muito bem! A primeira etapa foi concluída com sucesso. Você executou corretamente todos os passos.");
  }

  public void FalasDeAlerta()
  {
    limparFalasNPC();
    falasNPC.Add("Oi, desculpa interromper o seu trabalho. Certifique-se de que está seguindo os passos corretamente e mantendo uma boa prática laboratorial.");
  }

  public void FalasIntervaloTermobloco1()
  {
    limparFalasNPC();
    falasNPC.Add("Ei, você já parou para pensar como o aquecimento da solução modifica a estrutura celular da amostra para o processo de extração de DNA?");
  }

  /// <summary>
  /// Appends without clearing, so when called after FalasIntervaloTermobloco1 it becomes the second
  /// line of that prompt.
  /// </summary>
  public void FalasIntervaloTermobloco2()
  {
    falasNPC.Add("Você usou 4 soluções até agora 'Lise Celular', 'Lise Proteica','Precipitação de Proteina' e 'RNAse'. Você sabe qual a função de cada uma delas?");
  }
  public void FalasIntervaloCentrifuga()
  {
    limparFalasNPC();
    falasNPC.Add("Como será que a força centrifuga atua modificando a solução na etapa de extração de DNA? Pense nisso...");
  }
  public void FalasIntervaloEspectro()
  {
    limparFalasNPC();
    falasNPC.Add("Você sabe como funciona uma espectrofotometria?");
  }
}
