/*
 * Shows the outcome screen once an accusation is chosen. BotaoMenuDesfecho writes the static
 * botaoSelecionado, Update swaps the menu and suspects panels for the final panel and shows the
 * chosen suspect with a result text, and Voltar undoes this.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultadoFinal : MonoBehaviour
{
    public GameObject ian;
    public GameObject amanda;
    public GameObject marcelo;
    public GameObject aurelio;
    public Text resultado;
    public GameObject menu;
    public GameObject suspeitos;
    public GameObject finalizacao;

    public static string botaoSelecionado = string.Empty;
    void Update()
    {
        // Runs every frame, so any non-empty selection keeps the menu hidden until Voltar clears
        // it.
        if(botaoSelecionado != string.Empty)
        {
            this.menu.SetActive(false);
            this.suspeitos.SetActive(false);
            this.finalizacao.SetActive(true);
        }
        else
        {
            this.finalizacao.SetActive(false);
        }
        // Keys here are lowercase, unlike the capitalised names used by SuspeitosDesfecho. Only
        // "amanda" gets the success text and the other three get the retry text; any other name
        // leaves portraits and text unchanged.
        switch (ResultadoFinal.botaoSelecionado)
        {
            case "ian":
                ian.SetActive(true);
                amanda.SetActive(false);
                marcelo.SetActive(false);
                aurelio.SetActive(false);
                resultado.text = "Resultado: Tente novamente!";
                break;
            case "amanda":
                ian.SetActive(false);
                amanda.SetActive(true);
                marcelo.SetActive(false);
                aurelio.SetActive(false);
                resultado.text = "Resultado: Muito bem!";
                break;
            case "aurelio":
                ian.SetActive(false);
                amanda.SetActive(false);
                marcelo.SetActive(false);
                aurelio.SetActive(true);
                resultado.text = "Resultado: Tente novamente!";
                break;
            case "marcelo":
                ian.SetActive(false);
                amanda.SetActive(false);
                marcelo.SetActive(true);
                aurelio.SetActive(false);
                resultado.text = "Resultado: Tente novamente!";
                break;
        }
    }
    public void Voltar()
    {
        this.menu.SetActive(true);
        this.suspeitos.SetActive(true);
        this.finalizacao.SetActive(false);
        // Clearing the selection keeps the next Update from hiding the menu again.
        botaoSelecionado = string.Empty;
    }
}
