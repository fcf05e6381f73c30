/*
 * Opens the start scene and calls its menu, button and loading scripts through chama commands. The
 * asserts check panel switching, loading the Tutorial scene, quitting through
 * Application.encerrou, button colours, the progress text and the icon's rotation, and that both
 * Inicio and Desfecho leave the cursor free.
 */
using UnityEngine;
using Xunit;
using static Jogo;

public class InicioTestes
{
    [Fact]
    public void PaineisDoMenuEJogar()
    {
        Abrir("Inicio");
        Jogar("chama Menu MostrarCenas");
        Assert.True(Ativo("ControladorMenu.cenas"));
        Assert.False(Ativo("ControladorMenu.inicio"));
        Jogar("chama Menu MostrarInicio");
        Assert.False(Ativo("ControladorMenu.cenas"));
        Assert.True(Ativo("ControladorMenu.inicio"));
        // Jogar shows the loading panel at once, but the scene becomes Tutorial only after a
        // frame, since a load waits for the end of the frame.
        Jogar("chama Menu Jogar");
        Assert.True(Ativo("ControladorMenu.carregando"));
        Assert.False(Ativo("ControladorMenu.layout"));
        Jogar("quadros 1");
        Assert.Equal("Tutorial", CenaAtual);
        Abrir("Inicio");
        // Quit only sets Application.encerrou here, which the test can read; Abrir clears it
        // again.
        Jogar("chama Menu Sair");
        Assert.True(Application.encerrou);
    }

    [Fact]
    public void BotaoDoMenu()
    {
        Abrir("Inicio");
        Jogar("chama botaoSair MudarCor");
        Assert.Equal(Color.blue, Cor("Botao.botao"));
        Jogar("chama botaoSair VoltarCor");
        Assert.Equal(Color.white, Cor("Botao.botao"));
        Jogar("chama botaoSair Sair");
        Assert.True(Application.encerrou);
    }

    [Fact]
    public void Carregamento()
    {
        Abrir("Inicio");
        // 0.456 shows as 46%: 45.6 rounded to a whole percent.
        Jogar("chama progresso UpdateProgress 0.456");
        Assert.Equal("46%", Texto("progresso"));
        float antes = O("icone").transform.angulos.z;
        // Over two seconds the icon turns 30 degrees about z, compared to two decimal places,
        // while x stays 0.
        Jogar("espera 2");
        Assert.Equal(30f, O("icone").transform.angulos.z - antes, 2);
        Assert.Equal(0f, O("icone").transform.angulos.x);
    }

    [Fact]
    public void CursorLivreNoMenuENoDesfecho()
    {
        foreach (string cena in new[] { "Inicio", "Desfecho" })
        {
            // Abrir hides and locks the cursor before loading, so these asserts see the scene's
            // own setting.
            Abrir(cena);
            Assert.Equal(CursorLockMode.None, Cursor.lockState);
            Assert.True(Cursor.visible);
        }
    }
}
