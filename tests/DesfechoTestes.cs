/*
 * Opens the outcome scene, calls its button scripts by name through chama commands, then checks
 * which panels show and which buttons turn green, white or red. Abrir resets the static selections
 * of MenuDesfecho, SuspeitosDesfecho and ResultadoFinal before each test, so the solution tab and
 * Ian start selected.
 */
using UnityEngine;
using Xunit;
using static Jogo;

public class DesfechoTestes
{
    [Fact]
    public void AbasDoDesfecho()
    {
        Abrir("Desfecho");
        // Selecting a tab turns its button green and the other two white, and only the chosen
        // panel stays active.
        Assert.True(Ativo("MenuDesfecho.solucao"));
        Jogar("chama botaoSolucao SetClicou solucao;quadros 1");
        Assert.Equal(Color.green, Cor("botaoSolucao"));
        Jogar("chama botaoSuspeitos SetClicou suspeitos;quadros 1");
        Assert.True(Ativo("MenuDesfecho.suspeitos"));
        Assert.False(Ativo("MenuDesfecho.solucao"));
        Assert.False(Ativo("MenuDesfecho.resultados"));
        Assert.Equal(Color.green, Cor("botaoSuspeitos"));
        Assert.Equal(Color.white, Cor("botaoSolucao"));
        Assert.Equal(Color.white, Cor("botaoResultados"));
    }

    [Fact]
    public void Suspeitos()
    {
        Abrir("Desfecho");
        Assert.True(Ativo("SuspeitosDesfecho.ian"));
        // Selecting Amanda after Ian shows only her panel and moves the green from Ian's button to
        // hers.
        Jogar("chama botaoIan SetSuspeito Ian;chama botaoAmanda SetSuspeito Amanda;quadros 1");
        Assert.True(Ativo("SuspeitosDesfecho.amanda"));
        Assert.False(Ativo("SuspeitosDesfecho.ian"));
        Assert.Equal(Color.green, Cor("botaoAmanda"));
        Assert.Equal(Color.white, Cor("botaoIan"));
    }

    [Fact]
    public void Acusacao()
    {
        Abrir("Desfecho");
        // A wrong accusation hides the menu and shows Ian's ending with the retry text; Voltar
        // brings the menu back and leaves Ian's button red.
        Jogar("chama acusarIan SetAcusarErrado ian;quadros 1");
        Assert.False(Ativo("ResultadoFinal.menu"));
        Assert.True(Ativo("ResultadoFinal.finalizacao"));
        Assert.True(Ativo("ResultadoFinal.ian"));
        Assert.Equal("Resultado: Tente novamente!", Texto("ResultadoFinal.resultado"));
        Jogar("chama Desfecho Voltar;quadros 1");
        Assert.True(Ativo("ResultadoFinal.menu"));
        Assert.False(Ativo("ResultadoFinal.finalizacao"));
        Assert.Equal(Color.red, Cor("acusarIan"));
        // Accusing Amanda swaps the suspect shown and gives the success text with a green button.
        Jogar("chama acusarAmanda SetAcusar amanda;quadros 1");
        Assert.True(Ativo("ResultadoFinal.amanda"));
        Assert.False(Ativo("ResultadoFinal.ian"));
        Assert.Equal("Resultado: Muito bem!", Texto("ResultadoFinal.resultado"));
        Assert.Equal(Color.green, Cor("acusarAmanda"));
    }
}
