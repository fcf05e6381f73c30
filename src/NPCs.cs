/*
 * Runs two queued dialogues, Rodney's and Rosa's, each in its own speech panel. Each frame
 * AtivarPaineis starts Rodney if his list has lines, otherwise Rosa if hers does. Tab advances the
 * shown line, and once the index passes the last line the list is cleared and that speaker stops,
 * letting the other one begin. FalasFinaisRosa and FalasDeErroRosa append later lines for Rosa,
 * which makes her active again on the next frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NPCs : MonoBehaviour
{
    public GameObject painelRodney;
    public Text textoRodney;
    public Text textoRosa;
    public GameObject painelRosa;
    private bool painelRosaAtivado;
    private int indiceTextoRodney;
    private int indiceTextoRosa;
    /// <summary>
    /// Public mirror of whether either speaker is active, refreshed by VerificarPaineisAtivos every
    /// frame.
    /// </summary>
    public bool falaAtiva;

    private ArrayList falasNPCRodney = new ArrayList();
    private ArrayList falasNPCRosa = new ArrayList();
    /// <summary>
    /// Starts true so Rodney's introduction plays before Rosa's, since Start loads both lists.
    /// </summary>
    private bool painelRodneyAtivado = true;
    // Start is called before the first frame update
    void Start()
    {
        FalasIniciaisRodney();
        FalasIniciaisRosa();
        painelRosa.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        AtivarPaineis();
        // The line for the current index is drawn before Tab is read, so a press shows the next
        // line on the following frame.
        if (VerificarPaineisAtivos())
        {
            if (painelRodneyAtivado)
            {
                FalarRodney();
            }
            else if (painelRosaAtivado)
            {
                FalarRosa();
            }

            if (Input.GetKeyUp(KeyCode.Tab))
            {
                if (painelRodneyAtivado)
                {
                    indiceTextoRodney++;
                }
                else if (painelRosaAtivado)
                {
                    indiceTextoRosa++;
                }
            }
        }

    }
    public bool VerificarPaineisAtivos()
    {
        falaAtiva = (painelRosaAtivado || painelRodneyAtivado);
        return falaAtiva;
    }
    public void AtivarPaineis()
    {
        // A speaker is picked only when neither is active, so lines appended during a dialogue
        // wait or join the current queue instead of switching speakers.
        if (!painelRosaAtivado && !painelRodneyAtivado)
        {
            if (falasNPCRodney.Count > 0)
            {
                painelRodneyAtivado = true;
            }
            else if (falasNPCRosa.Count > 0)
            {
                painelRosaAtivado = true;
            }
        }
    }
    public void FalarRosa()
    {
        // Example: Rosa's 9 opening lines show at indices 0 to 8. The ninth Tab makes the index 9,
        // equal to the count, so the list is cleared and her panel hides.
        if (indiceTextoRosa == falasNPCRosa.Count)//vai para a ultima fala, deleta e desativa
        {
            painelRosaAtivado = false;
            LimparFalas(falasNPCRosa);
            indiceTextoRosa = 0;
        }

        if (painelRosaAtivado)
        {
            painelRosa.SetActive(true);
            textoRosa.text = falasNPCRosa[indiceTextoRosa].ToString();
        }
        else
        {
            painelRosa.SetActive(false);

        }
    }
    public void FalarRodney()
    {
        // Same end rule as FalarRosa: with Rodney's 7 lines, index 7 ends his dialogue, and
        // AtivarPaineis then hands over to Rosa.
        if (indiceTextoRodney == falasNPCRodney.Count)//vai para a ultima fala, deleta e desativa
        {
            painelRodneyAtivado = false;
            LimparFalas(falasNPCRodney);
            indiceTextoRodney = 0;
        }
        if (painelRodneyAtivado)
        {
            painelRodney.SetActive(true);
            
            textoRodney.text = falasNPCRodney[indiceTextoRodney].ToString();
        }
        else
        {
            painelRodney.SetActive(false);
        }

    }

    public void LimparFalas(ArrayList falas)
    {
        falas.Clear();
    }
    public void FalasIniciaisRodney()
    {
        falasNPCRodney.Add("Que bom que você chegou! Bem vindo à Cena do Crime.");
        falasNPCRodney.Add("Sou o policial Rodney  e estava por perto quando recebi o chamado deste caso.");
        falasNPCRodney.Add("O nome da vítima é Daniela Fernandes,  29 anos  e quem encontrou o corpo e notificou a polícia foi Amanda, uma amiga.");
        falasNPCRodney.Add("Segundo perícia inicial, há indícios de luta corporal, ferimento com objeto cortante e mechas de cabelo na unha da vítima.");
        falasNPCRodney.Add("Para saber como se mover ou interagir com o ambiente, aperte  a tecla do menu (M) e vá à aba 'Comandos'.");
        falasNPCRodney.Add("Se desejar saber mais sobre o caso, entre no menu (M) novamente e clique na aba 'O Crime'.");
        falasNPCRodney.Add("Tenha um bom trabalho! Nos encontramos novamente quando as evidências forem analisadas.");


    }
    public void FalasIniciaisRosa()
    {
        falasNPCRosa.Add("Olá novamente. Vamos ao trabalho, não podemos esperar muito.");
        falasNPCRosa.Add("Alguns objetos já foram coletados para a análise criminal mas preciso que você colete as evidências que contenham material biológico para serem analisadas no laboratório.");
        falasNPCRosa.Add("A medida que você coletar as evidências, aquelas que realmente contém material suficiente para análise, aparecerão nos ícones na barra superior com a indicação verde.");
        falasNPCRosa.Add("Na barra lateral, à direita, irão aparecer os demais itens que você coletar, porém eles não serão úteis para a análise em questão.");
        falasNPCRosa.Add("Nós só poderemos seguir em frente quando toda barra superior estiver completa com as amostras a serem analisadas.");
        falasNPCRosa.Add("Caso você tenha dúvidas de quais materiais coletar vá até o menu (M) na aba 'Dicas'.");
        falasNPCRosa.Add("Para saber quais os objetos, de uma forma geral, podem ser coletados, basta passar o cursor (no centro da tela) sobre eles.");
        falasNPCRosa.Add("Se for possível coletá-lo, um ícone com seu nome e a forma de coleta aparecerão na tela.");
        falasNPCRosa.Add("Agora é com você! Bom trabalho!");

    }
    /// <summary>
    /// Appends to Rosa's queue. If she is mid-dialogue these lines play after her current ones;
    /// otherwise she starts again with them on the next frame.
    /// </summary>
    public void FalasFinaisRosa()
    {
        falasNPCRosa.Add("Parabéns, pelo visto você coletou todos os ítens necessários.");
        falasNPCRosa.Add("Vou levar estas amostras ao laboratório e prepará-las para nossa análise. Nos encontramos lá. (Aperte 'F3' para ir ao laboratório)");
    }
    public void FalasDeErroRosa()
    {
        falasNPCRosa.Add("Pelo visto você está coletando alguns ítens que não contém material biológico suficiente para a extração de DNA.");
        falasNPCRosa.Add("Não esqueça de consultar o menu (M) 'dicas'. Preparei um material bem completo para você");
    }
}
