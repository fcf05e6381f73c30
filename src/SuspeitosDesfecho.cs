/*
 * Shows the portrait of the suspect named in the static botaoSelecionado, which
 * BotaoMenuDesfecho.SetSuspeito writes and which starts at "Ian".
 */
using UnityEngine;

public class SuspeitosDesfecho : MonoBehaviour
{
    public GameObject ian;
    public GameObject amanda;
    public GameObject aurelio;
    public GameObject marcelo;

    /// <summary>
    /// Must hold four buttons, since the cases index 0 to 3.
    /// </summary>
    public BotaoMenuDesfecho[] botoes = new BotaoMenuDesfecho[4];

    public static string botaoSelecionado = "Ian";
    void Update()
    {
        // Keys are capitalised and must match exactly. The button left alone is index 0 for Ian, 1
        // for Amanda, 2 for Aurelio and 3 for Marcelo; each frame the chosen portrait is shown and
        // the other three buttons lose clicou, so only the chosen one stays coloured. An unknown
        // name changes nothing.
        switch (SuspeitosDesfecho.botaoSelecionado)
        {
            case "Ian":
                ian.SetActive(true);
                amanda.SetActive(false);
                aurelio.SetActive(false);
                marcelo.SetActive(false);
                botoes[1].clicou = false;
                botoes[2].clicou = false;
                botoes[3].clicou = false;
                break;
            case "Amanda":
                ian.SetActive(false);
                amanda.SetActive(true);
                aurelio.SetActive(false);
                marcelo.SetActive(false);
                botoes[0].clicou = false;
                botoes[2].clicou = false;
                botoes[3].clicou = false;
                break;
            case "Aurelio":
                ian.SetActive(false);
                amanda.SetActive(false);
                aurelio.SetActive(true);
                marcelo.SetActive(false);
                botoes[0].clicou = false;
                botoes[1].clicou = false;
                botoes[3].clicou = false;
                break;
            case "Marcelo":
                ian.SetActive(false);
                amanda.SetActive(false);
                aurelio.SetActive(false);
                marcelo.SetActive(true);
                botoes[0].clicou = false;
                botoes[1].clicou = false;
                botoes[2].clicou = false;
                break;
        }
    }
}
