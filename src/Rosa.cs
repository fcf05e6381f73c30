/*
 * Runs a queued dialogue box for the tutorial: lines are registered under event keys in two
 * parallel lists, and Falar appends the lines for a key to falasEmProgresso. Update shows
 * falasEmProgresso[falaAtual] while any remain and advances on a Tab release or after 25 seconds.
 * When the queue is exhausted it hides the box and resets the queue and index. Other scripts read
 * GetFalaAtiva to know whether a line is on screen, and may call Falar at any time to extend the
 * current queue. Advancing too quickly draws warning lines and finally disables Tab skipping.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

public class Rosa : MonoBehaviour
{
    private bool falaAtiva;
    private int falaAtual;
    /// <summary>
    /// falas and eventos are parallel: the same index holds a line and its key, and RegistrarFala
    /// is the only method that adds to them.
    /// </summary>
    private List<string> falas = new List<string>();
    private List<string> eventos = new List<string>();
    public GameObject interfaceRosa;
    public Text interfaceFala;

    public GameObject seta;

    private bool setaAtiva;

    private bool tempoLimitado;
    private bool alerta;
    private bool limite;

    /// <summary>
    /// Seconds the current line has been on screen; reset on each advance and when the box closes.
    /// </summary>
    private float tempo;

    /// <summary>
    /// Lines waiting to be shown; falaAtual indexes into this list, not into falas.
    /// </summary>
    private List<string> falasEmProgresso = new List<string>();

    void Start()
    {
        seta.SetActive(false);

        RegistrarFala("introducao", "Olá, seja bem vind@ a nossa sala de treinamento. Fico feliz em ter você aqui.");
        RegistrarFala("apresentacao", "Me chamo Rosa e sou a responsável pelo BioMol-VLab. Soube que é sua primeira vez aqui, então vou te ambientar.");
        RegistrarFala("ambientacao", "Bem, este é o Laboratório de treino, aqui temos alguns equipamentos e materiais que serão úteis para seu aprendizado.");
        RegistrarFala("objetivo", "Seu objetivo aqui é cumprir uma simples tarefa para te auxiliar no objetivo central, solucionar um crime.");

        RegistrarFala("missao", "Você consegue visualizar suas missões nesta interface. Para visualizar com mais detalhes, aperte 'Q' para abrir a interface de Missões.");

        RegistrarFala("interfaceMissao", "Aqui é possivel ver com mais detalhes a missão atual.");
        RegistrarFala("interfaceMissao", "Esta interface é composta de um título, que descreve melhor como cumprir a missão, e de uma seção que ensina mais sobre algum elemento do laboratório.");
        RegistrarFala("interfaceMissao", "Para fechar esta interface basta apertar 'Q' novamente. Sempre que tiver dúvidas poderá voltar utilizando a mesma tecla.");

        RegistrarFala("cursor", "Para interagir com qualquer objeto neste laboratório você utilizará o cursor do mouse que está centralizado na sua tela.");
        RegistrarFala("interfaceCursor", "Cada objeto que pode ser manipulado no laboratório terá uma interface explicando como utilizá-lo.");
        RegistrarFala("interfaceCursor", "Na parte superior está localizado o nome do objeto. No canto inferior esquerdo, as teclas para interação.");
        RegistrarFala("interfaceGeral", "No geral, utilize a tecla 'E' para pegar ou soltar os objetos e a tecla 'R' para utilizar algum equipamento.");
        RegistrarFala("interfaceGeral", "Os botões do mouse e outras teclas podem ser utilizadas para objetos específicos. Se for o caso, olhe para o objeto que aparecerá as informações.");

        RegistrarFala("equiparPipeta", "Perceba que quando você equipa a pipeta, o cursor do mouse some. Enquanto estiver utilizando o objeto você utilizará a ponteira para realizar as interações.");
        RegistrarFala("ejetarNosMicrotubos", "Parabens, você realizou o processo de pipetagem em 1 microtubo. Repita o mesmo processo com os demais microtubos.");
        RegistrarFala("desequiparPonteira", "Sempre que você realizar alguma extração com a pipeta, você deve trocar a ponteira para evitar contaminação.");
        RegistrarFala("desequiparPonteira", "Para isso, vá até o Becker de descarte e tire a ponteira.");
        RegistrarFala("acoplarPonteira", "Agora você precisa de uma ponteira nova, vá até o Porta Ponteiras e pegue uma nova.");
        RegistrarFala("contaminacao", "Muito bem, não se esqueça de sempre fazer esse processo no laboratório, ele evita contaminações.");
        RegistrarFala("finalizacao", "Parabéns, conseguiu finalizar o tutorial. Utilize os conhecimentos que aprendeu aqui para manusear os objetos do BioMol-VLab, durante a resolução do crime.");
        RegistrarFala("finalizacao", "Até mais detetive. Aperte F2 quando estiver pronto para ir à Cena do Crime.");

        RegistrarFala("alertaRapidez", "Estou percebendo que está pulando as falas rápido de mais. Peço que leia as informações com cuidado para melhorar seu desempenho.");
        RegistrarFala("rapidez", "Se continuar a pular as informações rapidamente terei de limitar tal ação.");

        RegistrarFala("informacao","Que ótimo! Você achou a interface de informação.");
        RegistrarFala("informacao", "Nela você poderá saber mais sobre um determinado objeto do laboratório. Para utilizá-la basta apertar I em um objeto, para fechar, aperte a tecla ESC.");

        // Queueing these in Start makes the first Update open the box, since falaAtual 0 is below
        // the queue count.
        Falar("introducao");
        Falar("apresentacao");
        Falar("ambientacao");
        Falar("objetivo");
        Falar("missao");
    }

    void Update()
    {
        if (InterfaceInformacaoTutorial.ativouPainel == 1) {
            // Bumping the value from 1 to 2 queues the information lines once instead of every
            // frame.
            InterfaceInformacaoTutorial.ativouPainel = InterfaceInformacaoTutorial.ativouPainel + 1;
            Falar("informacao");
        }
        if (falaAtiva)
        {
            tempo = tempo + Time.deltaTime;
            // After tempoLimitado is set, Tab is ignored and only the 25-second timeout moves on.
            if ((Input.GetKeyUp(KeyCode.Tab) && !tempoLimitado) || tempo > 25)
            {
                falaAtual = falaAtual + 1;

                // A skip under 0.1 seconds counts as rushing: the first queues the alert line, the
                // second the warning line, and any later one turns off Tab skipping. The timeout
                // path never reaches here, because tempo is above 25 there.
                if (tempo < 0.1f) {
                    if (!alerta)
                    {
                        alerta = true;
                        Falar("alertaRapidez");
                    }
                    else if (!limite) {
                        limite = true;
                        Falar("rapidez");
                    }
                    else if (limite) {
                        tempoLimitado = true;
                    }
                }
                tempo = 0;
            }
        }
        // Called every frame, so a non-empty queue reopens the box and an exhausted one keeps
        // resetting state.
        InterfaceFala(falaAtual < falasEmProgresso.Count);
    }

    void InterfaceFala(bool ativar)
    {
        if (ativar)
        {
            VerificarSeta();
            falaAtiva = true;
            interfaceRosa.SetActive(true);
            interfaceFala.text = falasEmProgresso[falaAtual];
        }
        else
        {
            tempo = 0;
            falaAtiva = false;
            interfaceRosa.SetActive(false);
            // Clearing the queue and index here means a Falar call after the box closes starts a
            // fresh sequence at its first line.
            falasEmProgresso.Clear();
            falaAtual = 0;
            setaAtiva = false;
            seta.SetActive(false);
        }
    }

    public bool GetFalaAtiva() {
        return falaAtiva;
    }

    public void VerificarSeta() {
        if (eventos[falaAtual] == "missao")
        {
            seta.SetActive(true);
        }
        else {
            setaAtiva = false;
            seta.SetActive(false);
        }
    }

    private void RegistrarFala(string evento, string fala)
    {
        falas.Add(fala);
        eventos.Add(evento);
    }

    public void Falar(string evento)
    {
        // contador tracks the index into falas. posicao is 0 before the first match, 1 inside a
        // run of matches, and 2 after the run ends.
        int contador = 0;
        int posicao = 0;
        foreach (string eventoAtual in eventos)
        {
            // Only the first consecutive block of a key is queued: for "interfaceMissao" its three
            // adjacent lines are added, and the loop stops on the entry after the first
            // non-matching one. An unknown key queues nothing.
            if (posicao > 1) {
                break;
            }

            if (eventoAtual == evento)
            {
                falasEmProgresso.Add(falas[contador]);
                posicao = 1;
            }
            else if (posicao == 1) {
                posicao = posicao + 1;
            }

            contador = contador + 1;
        }
    }
}

public enum Estado_Enum
{
    INICIAL,

    EMUSO,

    FIM
}
