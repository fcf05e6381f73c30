/*
 * Plays the crime scene through the start program's commands and checks evidence collection, the
 * opening dialogue, the pause menu and the exit panel. Each test opens the scene with Abrir, which
 * resets the static counters and flags that the scripts share, so values such as
 * Avaliador.qtCliquesMenu start from zero. The asserts read the scene through Jogo's lookups by
 * object name, which take the first object of that name in the loaded scene.
 */
using UnityEngine;
using Xunit;
using static Jogo;

public class CrimeTestes
{
    [Fact]
    public void Evidencias()
    {
        Abrir("Crime");
        // Aiming alone names the evidence after one frame: faca and unha show titles of their own,
        // while copo shows its name in capitals.
        Jogar("mira faca;quadros 1");
        Assert.Equal("Sangue na Faca", Texto("Item.textoTitulo"));
        Jogar("mira unha;quadros 1");
        Assert.Equal("Fio de Cabelo da Unha", Texto("Item.textoTitulo"));
        Jogar("mira copo;quadros 1");
        Assert.Equal("COPO", Texto("Item.textoTitulo"));
        // Clicking copo twice lists it once, so the second vertical slot stays empty.
        Jogar("clique 0;clique 0");
        Assert.Equal("copo", Texto("Item.textoItensVerticais[0]"));
        Assert.Equal("", Texto("Item.textoItensVerticais[1]"));
        // Collecting the knife fills the first icon slot: a green background, the sprite taken
        // from UIControlador's imagensIcones and the label Sangue.
        Jogar("mira faca;clique 0");
        Assert.Equal(Color.green, Cor("BarraIcone.itens[0]"));
        Assert.True(Ativo("BarraIcone.icones[0]"));
        Assert.Same(S<BarraIcone>("UIControlador").imagensIcones[0], S<UnityEngine.UI.Image>("BarraIcone.icones[0]").sprite);
        Assert.Equal("Sangue", Texto("BarraIcone.textoItens[0]"));
        // F3 is expected to keep the scene while the evidence set is incomplete; saliva lands in
        // slot 2, and the hair from unha lands in slot 3 once prato and vaso are in, after which
        // F3 loads Laboratorio.
        Jogar("mira cigarro;clique 0;mira saliva;clique 0;tecla F3;quadros 1");
        Assert.Equal("Crime", CenaAtual);
        Assert.Equal("Saliva", Texto("BarraIcone.textoItens[2]"));
        Jogar("mira prato;clique 0;mira vaso;clique 0;mira unha;clique 0;mira;quadros 1");
        Assert.Equal("Fio de Cabelo", Texto("BarraIcone.textoItens[3]"));
        // Rosa's lines, after Rodney's, hold the warning and then the congratulations.
        string falas = string.Join("|", Dialogo("NPCs.textoRosa", 25));
        // The texts are joined with | so that one IndexOf per phrase can compare where each
        // appears.
        Assert.Contains("Pelo visto você está coletando alguns ítens", falas);
        Assert.True(falas.IndexOf("Pelo visto") < falas.IndexOf("Parabéns, pelo visto você coletou todos"));
        Jogar("tecla F3;quadros 1");
        Assert.Equal("Laboratorio", CenaAtual);
    }

    [Fact]
    public void DialogoDoCrime()
    {
        Abrir("Crime");
        // One frame after opening, Rodney speaks and the player's Rigidbody is kinematic, so
        // physics does not move it; seven Tabs end Rodney's panel and open Rosa's, and closing
        // Rosa's makes the body non-kinematic again.
        Jogar("quadros 1");
        Assert.StartsWith("Que bom que você chegou!", Texto("NPCs.textoRodney"));
        Assert.True(S<Rigidbody>("Player").isKinematic);
        Dialogo("NPCs.textoRodney", 7);
        Jogar("quadros 1");
        Assert.False(Ativo("NPCs.painelRodney"));
        Assert.True(Ativo("NPCs.painelRosa"));
        Assert.StartsWith("Olá novamente.", Texto("NPCs.textoRosa"));
        Assert.Contains("Agora é com você! Bom trabalho!", Dialogo("NPCs.textoRosa", 8));
        Jogar("tecla Tab;quadros 2");
        Assert.False(Ativo("NPCs.painelRosa"));
        Assert.False(S<Rigidbody>("Player").isKinematic);
    }

    [Fact]
    public void MenuDoCrime()
    {
        // M needs two frames to open the menu; it counts one menu click, sets timeScale to 0 and
        // frees the cursor that Abrir had hidden and locked.
        Abrir("Crime");
        Jogar("tecla M;quadros 2");
        Assert.True(Ativo("InterfacesCrime.painelMenu"));
        Assert.Equal(1, Avaliador.qtCliquesMenu);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
        Assert.True(Ativo("InterfacesCrime.secoes[0]"));
        // One Tab already marks the whole Saiba Mais as read and shows section 1; a further Tab
        // with two RightArrow presses counts one Saiba Mais click and reaches page 2, and only the
        // third press marks the crime text as read.
        Jogar("tecla Tab;quadros 1");
        Assert.True(Avaliador.leuSaibaMaisInteiroCrime);
        Assert.True(Ativo("InterfacesCrime.secoes[1]"));
        Assert.False(Ativo("InterfacesCrime.secoes[0]"));
        Jogar("tecla Tab;tecla RightArrow;tecla RightArrow;quadros 1");
        Assert.Equal(1, Avaliador.qtCliquesSaibaMais);
        Assert.True(Ativo("InterfacesCrime.secoesSaibaMais[2]"));
        Assert.False(Avaliador.leuOCrime);
        Jogar("tecla RightArrow;quadros 1");
        Assert.True(Avaliador.leuOCrime);
        // M again closes the menu and restores timeScale to 1; reopening starts back at section 0,
        // and Escape closes it without waiting a frame.
        Jogar("tecla M;quadros 2");
        Assert.False(Ativo("InterfacesCrime.painelMenu"));
        Assert.Equal(1, Time.timeScale);
        Jogar("tecla M;quadros 1");
        Assert.True(Ativo("InterfacesCrime.secoes[0]"));
        Jogar("tecla Escape");
        Assert.False(Ativo("InterfacesCrime.painelMenu"));
    }

    [Fact]
    public void SaidaDoCrime()
    {
        Abrir("Crime");
        // F2 shows the exit panel and Escape hides it; pressing F2 twice leaves for Inicio.
        Jogar("tecla F2");
        Assert.True(Ativo("Item.saida"));
        Jogar("tecla Escape");
        Assert.False(Ativo("Item.saida"));
        // RetornarDescricao accepts Faca capitalised and talheres in lower case, and gives DEU
        // ERRO for copo.
        Item item = S<Item>("UIControlador");
        Assert.StartsWith("DESCRIÇÃO DA FACA", item.RetornarDescricao("Faca"));
        Assert.StartsWith("DESCRIÇÃO DOS TALHERES", item.RetornarDescricao("talheres"));
        Assert.Equal("DEU ERRO", item.RetornarDescricao("copo"));
        Jogar("tecla F2;tecla F2");
        Assert.Equal("Inicio", CenaAtual);
    }
}
