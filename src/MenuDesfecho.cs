/*
 * Switches the end menu between its solution, suspects and results panels according to the static
 * botaoSelecionado, which BotaoMenuDesfecho.SetClicou writes and which starts at "solucao".
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuDesfecho : MonoBehaviour
{
    public GameObject solucao;
    public GameObject suspeitos;
    public GameObject resultados;

    public BotaoMenuDesfecho[] botoes = new BotaoMenuDesfecho[3];

    public static string botaoSelecionado = "solucao";
    void Update()
    {
        // Each frame the chosen panel is shown and the other two buttons lose clicou, so only the
        // chosen button stays coloured; the button left alone is index 0 for solucao, 1 for
        // suspeitos and 2 for resultados. Any other value hides all three panels and leaves the
        // buttons as they are.
        switch (MenuDesfecho.botaoSelecionado)
        {
            case "solucao":
                solucao.SetActive(true);
                suspeitos.SetActive(false);
                resultados.SetActive(false);
                botoes[1].clicou = false;
                botoes[2].clicou = false;
                break;
            case "suspeitos":
                solucao.SetActive(false);
                suspeitos.SetActive(true);
                resultados.SetActive(false);
                botoes[0].clicou = false;
                botoes[2].clicou = false;
                break;
            case "resultados":
                solucao.SetActive(false);
                suspeitos.SetActive(false);
                resultados.SetActive(true);
                botoes[0].clicou = false;
                botoes[1].clicou = false;
                break;
            default:
                solucao.SetActive(false);
                suspeitos.SetActive(false);
                resultados.SetActive(false);
                break;
        }
    }
}
