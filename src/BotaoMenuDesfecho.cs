/*
 * Colours an end-menu button and records which choice it stands for. Each Set method marks it
 * clicked and writes the given name into a static selection field of MenuDesfecho,
 * SuspeitosDesfecho or ResultadoFinal, whose Update later clears clicou on the sibling buttons.
 * Update repaints every frame from clicou and vermelho, so those flags, not the direct colour
 * sets, decide the colour that stays on screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotaoMenuDesfecho : MonoBehaviour
{
    public bool clicou;
    bool vermelho;

    void Start()
    {
        if (this.clicou)
        {
            this.GetComponent<Image>().color = Color.green;
        }
    }
    void Update()
    {
        // Unclicked is white; clicked is red once vermelho is set, otherwise green.
        if(!this.clicou)
        {
            this.GetComponent<Image>().color = Color.white;
        }
        if(this.clicou && this.vermelho)
        {
            this.GetComponent<Image>().color = Color.red;
        }
        else if(this.clicou && !this.vermelho)
        {
            this.GetComponent<Image>().color = Color.green;
        }
    }
    public void SetClicou(string nome)
    {
        this.GetComponent<Image>().color = Color.green;
        this.clicou = true;
        MenuDesfecho.botaoSelecionado = nome;
    }
    public void SetAcusarErrado(string nome)
    {
        this.vermelho = true;
        this.GetComponent<Image>().color = Color.red;
        this.clicou = true;
        ResultadoFinal.botaoSelecionado = nome;
    }
    public void SetSuspeito(string nome)
    {
        this.clicou = true;
        SuspeitosDesfecho.botaoSelecionado = nome;
    }
    public void SetAcusar(string nome)
    {
        this.GetComponent<Image>().color = Color.green;
        this.clicou = true;
        ResultadoFinal.botaoSelecionado = nome;
    }
}
