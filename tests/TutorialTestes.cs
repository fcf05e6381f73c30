/*
 * End-to-end tests of the Tutorial scene, each driven by semicolon-separated command strings
 * passed to Jogar (vai, mira, tecla, toca, separa, clique, espera, quadros, cena, chama). After
 * each sequence the tests check mission text, active objects, material slots and light positions.
 * MissaoDeTreinamento walks the whole mission and calls CalarRosa between stages, so that step
 * progress can be read without her dialogue holding it back. The remaining tests each isolate one
 * mechanic: supports, pipetting, tip exchange, termobloco timing, info panels, exiting and camera
 * lock.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using static Jogo;

public class TutorialTestes
{
    /// <summary>
    /// Walks to PortaPipeta, aims at it, presses E to take the pipette, then ends with a bare mira;
    /// several tests prefix their scripts with it.
    /// </summary>
    private const string pegarPipeta = "vai PortaPipeta;mira PortaPipeta;tecla E;mira";

    /// <summary>
    /// Reads the text of mission list slot i.
    /// </summary>
    private static string Passo(int i)
    {
        return Texto("InterfacesMissao.passos[" + i + "]");
    }

    /// <summary>
    /// Fill of the mission progress bar; the mission counts 13 steps, so each completed step adds
    /// 1/13.
    /// </summary>
    private static float Barra()
    {
        return S<UnityEngine.UI.Image>("InterfacesMissao.barraCheia").fillAmount;
    }

    [Fact]
    public void MissaoDeTreinamento()
    {
        Abrir("Tutorial");
        // Q while Rosa talks counts only once she is done.
        Jogar("tecla Q;quadros 1");
        Assert.Equal("", Passo(1));
        CalarRosa();
        // Once Rosa is silenced the pending step completes: slot 0 turns green, slot 1 shows the
        // next instruction and the bar reaches 1/13, compared to three decimals.
        Assert.Equal("Movimente-se", Passo(1));
        Assert.Equal(Color.green, S<UnityEngine.UI.Text>("InterfacesMissao.passos[0]").color);
        Assert.Equal(1f / 13, Barra(), 3);
        Assert.True(Ativo("InterfacesMissao.movimentacao"));
        CalarRosa();
        // Q plus the W, A and S movement keys complete the movement step. The movement help then
        // hides, and the pipette info and LuzVerde appear.
        Jogar("tecla Q;tecla W;tecla A;tecla S;quadros 1");
        CalarRosa();
        Assert.False(Ativo("InterfacesMissao.movimentacao"));
        Assert.True(Ativo("InterfacesMissao.infoPipeta"));
        Assert.True(Ativo("LuzVerde"));
        // LuzVerde sits at x = -14.862 over the pipette holder, compared exactly; after the tube
        // stage it moves to -13.568.
        Assert.Equal(-14.862f, O("LuzVerde").transform.position.x);
        Jogar("vai PortaPipeta;mira PortaPipeta;quadros 1");
        CalarRosa();
        // Merely reaching and aiming at PortaPipeta turns the light off, before E is pressed.
        Assert.False(Ativo("LuzVerde"));
        Jogar("tecla E;quadros 1");
        CalarRosa();
        // The fifth step starts the four-line list over.
        Assert.Equal("Extraia a Solução", Passo(0));
        Assert.Equal("", Passo(1));
        // Four of 13 steps are done here, so the bar reads 4/13.
        Assert.Equal(4f / 13, Barra(), 3);
        Jogar("mira;toca ponteira Solucao;clique 1;separa ponteira Solucao;quadros 1");
        CalarRosa();
        // Three rounds of drawing with clique 1 from Solucao and ejecting with clique 0 into
        // microtubo1 to microtubo3 fill the tubes.
        for (int i = 1; i <= 3; i++)
        {
            Jogar("toca ponteira Solucao;clique 1;separa ponteira Solucao;toca ponteira microtubo" + i + ";clique 0;separa ponteira microtubo" + i + ";quadros 1");
            CalarRosa();
        }
        Assert.Equal("Descarte a ponteira", Passo(2));
        Jogar("toca ponteira Lixeira;clique 1;separa ponteira Lixeira;quadros 1");
        CalarRosa();
        // The old tip goes into Lixeira with clique 1, and a new one comes from PortaPonteiras
        // with clique 0.
        Jogar("toca corpo PortaPonteiras;clique 0;separa corpo PortaPonteiras;quadros 1");
        CalarRosa();
        Jogar("mira PortaPipeta;tecla E;quadros 1;vai portaMicrotubo;mira portaMicrotubo;tecla E;quadros 1");
        Assert.True(Ativo("LuzVerde"));
        Assert.Equal(-13.568f, O("LuzVerde").transform.position.x);
        Jogar("vai termobloco;mira termobloco;quadros 1");
        CalarRosa();
        // E places the tube in the termobloco and R starts it; that finishes the last step, so the
        // bar is exactly full.
        Jogar("tecla E;quadros 1;tecla R;quadros 1");
        Assert.Equal("Explore o ambiente", Passo(0));
        Assert.Equal(1f, Barra());
        CalarRosa();
        Jogar("tecla F2;quadros 1");
        // F2 after completion moves on to the Crime scene.
        Assert.Equal("Crime", CenaAtual);
    }

    [Fact]
    public void FalasDaRosa()
    {
        Abrir("Tutorial");
        Assert.StartsWith("Olá, seja bem vind@", Texto("Rosa.interfaceFala"));
        // Each Tab comes after a 0.2 s wait; waiting 25.1 s instead advances a line on its own.
        Jogar("espera 0.2;tecla Tab;quadros 1");
        Assert.StartsWith("Me chamo Rosa", Texto("Rosa.interfaceFala"));
        Jogar("espera 25.1");
        Assert.StartsWith("Bem, este é o Laboratório", Texto("Rosa.interfaceFala"));
        Jogar("espera 0.2;tecla Tab;quadros 1");
        // The arrow is hidden for this line and shown for the line about the missions.
        Assert.False(Ativo("Rosa.seta"));
        Jogar("espera 0.2;tecla Tab;quadros 1");
        Assert.StartsWith("Você consegue visualizar suas missões", Texto("Rosa.interfaceFala"));
        Assert.True(Ativo("Rosa.seta"));
        // Too fast: a warning, another, then Tab stops working.
        Jogar("tecla Tab");
        Assert.StartsWith("Estou percebendo", Texto("Rosa.interfaceFala"));
        Jogar("tecla Tab");
        Assert.StartsWith("Se continuar", Texto("Rosa.interfaceFala"));
        Jogar("tecla Tab");
        Assert.False(Ativo("Rosa.interfaceRosa"));
        // The first info panel queues her two lines about it.
        Jogar("vai amostra;mira amostra;tecla I;quadros 1");
        Assert.StartsWith("Que ótimo!", Texto("Rosa.interfaceFala"));
        Jogar("espera 0.2;tecla Tab;quadros 1");
        // Tab no longer works after the warnings, so only the 25.1 s wait moves on to her second
        // line about the panel.
        Assert.StartsWith("Que ótimo!", Texto("Rosa.interfaceFala"));
        Jogar("espera 25.1");
        Assert.StartsWith("Nela você poderá", Texto("Rosa.interfaceFala"));
    }

    [Fact]
    public void Suportes()
    {
        Abrir("Tutorial");
        Jogar("mira PortaPipeta;tecla E;quadros 1");
        // Aiming from afar and pressing E does nothing. The pipette prompt appears only once the
        // player is near, after vai.
        Assert.True(Ativo("PipetaMesa"));
        Assert.False(Ativo("InterfacesTutorial.pipeta"));
        Jogar("vai PortaPipeta;quadros 1");
        Assert.True(Ativo("InterfacesTutorial.pipeta"));
        Jogar("tecla E;quadros 1");
        Assert.False(Ativo("PipetaMesa"));
        Assert.True(Ativo("pipetaMao"));
        // The first E moves the pipette from table to hand; the second E puts it back. The
        // microtube holder behaves the same way.
        Assert.True(Ativo("InterfacesTutorial.equiparPipeta"));
        Jogar("tecla E;quadros 1");
        Assert.True(Ativo("PipetaMesa"));
        Assert.False(Ativo("pipetaMao"));
        Jogar("vai portaMicrotubo;mira portaMicrotubo;tecla E;quadros 1");
        Assert.False(Ativo("microtubo1"));
        Assert.True(Ativo("microtuboMao"));
        Jogar("tecla E;quadros 1");
        Assert.True(Ativo("microtubo1"));
        Assert.False(Ativo("microtuboMao"));
    }

    [Fact]
    public void Pipetagem()
    {
        Abrir("Tutorial");
        Jogar(pegarPipeta + ";toca ponteira Solucao;quadros 1");
        Assert.True(Ativo("InterfacesTutorial.pipetar"));
        // With a tip on Solucao only the pipetar prompt shows; clique 1 draws, and the tip takes
        // material 3.
        Assert.False(Ativo("InterfacesTutorial.ejetar"));
        Jogar("clique 1");
        Assert.Equal("BancoTexturasTutorial.materiais[3]", Material("ponteira"));
        Jogar("separa ponteira Solucao;toca ponteira microtubo2;quadros 1");
        Assert.Equal("Microtubo 2", Texto("InterfacesTutorial.microtuboTexto"));
        // Touching microtubo2 names it, moves LuzC to x = -14.3768 and swaps the prompts to
        // ejetar.
        Assert.Equal(-14.3768f, O("LuzC").transform.position.x);
        Assert.True(Ativo("InterfacesTutorial.ejetar"));
        Assert.False(Ativo("InterfacesTutorial.pipetar"));
        Jogar("clique 0");
        Assert.Equal("BancoTexturasTutorial.materiais[1]", Material("liquido2"));
        // Ejecting with clique 0 gives liquido2 material 1 and the tip material 2; clique 1 then
        // draws it back, and liquido2 returns to material 0.
        Assert.Equal("BancoTexturasTutorial.materiais[2]", Material("ponteira"));
        Jogar("clique 1");
        Assert.Equal("BancoTexturasTutorial.materiais[0]", Material("liquido2"));
        Jogar("separa ponteira microtubo2;toca ponteira Solucao;clique 0;separa ponteira Solucao");
        // Ejecting back into Solucao leaves the pipette empty.
        Assert.False(S<PipetaTutorial>("pipetaMao").ContemLiquido());
        // Ten draws, each tip thrown away full.
        for (int i = 0; i < 10; i++)
        {
            Jogar("toca ponteira Solucao;clique 1;separa ponteira Solucao;toca ponteira Lixeira;clique 1;separa ponteira Lixeira;toca corpo PortaPonteiras;clique 0;separa corpo PortaPonteiras");
        }
        Jogar("toca ponteira Solucao;clique 1");
        // After ten draws the solution has nothing left, so the eleventh clique 1 leaves the
        // pipette empty.
        Assert.False(S<PipetaTutorial>("pipetaMao").ContemLiquido());
        // The tubes line up with their liquids by name, whatever order the scene gives them in.
        UnityEngine.Cena.construtor = nome =>
        {
            // The replaced scene constructor builds the scene normally, then moves microtubo1 to
            // the end of the object list.
            Cenas.Construir(nome);
            GameObject tubo = O("microtubo1");
            UnityEngine.Cena.objetos.Remove(tubo);
            UnityEngine.Cena.objetos.Add(tubo);
        };
        // cena Tutorial rebuilds the scene through that constructor before the pipette is taken
        // again.
        Jogar("cena Tutorial;" + pegarPipeta + ";toca ponteira Solucao;clique 1;separa ponteira Solucao;toca ponteira microtubo1;quadros 1");
        Assert.Equal("Microtubo 1", Texto("InterfacesTutorial.microtuboTexto"));
        Jogar("clique 0");
        Assert.Equal("BancoTexturasTutorial.materiais[1]", Material("liquido1"));
    }

    [Fact]
    public void TrocaDePonteira()
    {
        Abrir("Tutorial");
        Jogar("toca ponteira Lixeira;quadros 1");
        // Touching Lixeira without the pipette shows no discard prompt.
        Assert.False(Ativo("InterfacesTutorial.descarte"));
        Jogar("separa ponteira Lixeira;" + pegarPipeta + ";toca ponteira Solucao;clique 1;separa ponteira Solucao;toca ponteira Lixeira;quadros 1");
        Assert.True(Ativo("InterfacesTutorial.descarte"));
        Assert.Equal("Becker de Descarte", Texto("InterfacesTutorial.textoDescarte"));
        Jogar("clique 1");
        Assert.False(Ativo("ponteira"));
        Assert.False(Ativo("ponteiraMesa"));
        // clique 1 at Lixeira removes both tip objects and empties the pipette.
        Assert.False(S<PipetaTutorial>("pipetaMao").ContemLiquido());
        Jogar("separa ponteira Lixeira;toca corpo PortaPonteiras;quadros 1");
        Assert.Equal("Porta Ponteiras", Texto("InterfacesTutorial.textoDescarte"));
        Jogar("clique 0");
        // clique 0 at PortaPonteiras brings both tip objects back.
        Assert.True(Ativo("ponteira"));
        Assert.True(Ativo("ponteiraMesa"));
    }

    [Fact]
    public void Termobloco()
    {
        Abrir("Tutorial");
        Jogar("vai portaMicrotubo;mira portaMicrotubo;tecla E;mira termobloco;tecla E;quadros 1");
        // E aimed at the termobloco from afar leaves the tube in hand; after vai, E places it and
        // the hand is empty.
        Assert.False(Ativo("mtTermoBloco"));
        Jogar("vai termobloco;tecla E;quadros 1");
        Assert.True(Ativo("mtTermoBloco"));
        Assert.Equal("", S<PersonagemTutorial>("Player").GetObjetoEquipado());
        Jogar("tecla R;quadros 1");
        Assert.Equal("5.0", Texto("InterfacesTutorial.texto"));
        Assert.True(Ativo("InterfacesTutorial.tempo"));
        Jogar("tecla E;quadros 1");
        // R starts a 5.0 s countdown, and E while it runs does not take the tube out.
        Assert.True(Ativo("mtTermoBloco"));
        Jogar("espera 5.1");
        Assert.False(Ativo("InterfacesTutorial.tempo"));
        Assert.False(S<TermoblocoTutorial>("termobloco").GetEmUso());
        Jogar("tecla E;quadros 1");
        Assert.False(Ativo("mtTermoBloco"));
        // After 5.1 s the timer hides and the block is free, so E returns the tube to the hand.
        Assert.Equal("microtubo", S<PersonagemTutorial>("Player").GetObjetoEquipado());
    }

    [Fact]
    public void PaineisDeInformacao()
    {
        Abrir("Tutorial");
        Jogar("mira amostra;quadros 1");
        Assert.False(Ativo("ControladorObjetosST.tituloObjeto"));
        Jogar("vai amostra;quadros 1");
        Assert.True(Ativo("ControladorObjetosST.tituloObjeto"));
        // The title shows only once the player is near, not when merely aiming.
        Assert.Equal("Amostra", Texto("ControladorObjetosST.textoTitulo"));
        Jogar("tecla I");
        Assert.True(Ativo("InterfaceInformacaoTutorial.painelInfo"));
        Assert.Equal("amostra", Texto("InterfaceInformacaoTutorial.nomeItem"));
        Jogar("chama objControlador InterfaceInfo vortex");
        // A chama request for vortex while the amostra panel is open keeps amostra.
        Assert.Equal("amostra", Texto("InterfaceInformacaoTutorial.nomeItem"));
        Jogar("tecla I");
        Assert.False(Ativo("InterfaceInformacaoTutorial.painelInfo"));
        Jogar("tecla I;tecla Escape");
        Assert.False(Ativo("InterfaceInformacaoTutorial.painelInfo"));
        string[,] outros = { { "PortaPipeta", "Pipeta" }, { "portaMicrotubo", "Microtubo" }, { "termobloco", "Termobloco" } };
        for (int i = 0; i < 3; i++)
        {
            // Each remaining holder's panel names its item, and Escape clears it between holders.
            Jogar("vai " + outros[i, 0] + ";mira " + outros[i, 0] + ";tecla I");
            Assert.Equal(outros[i, 1], Texto("InterfaceInformacaoTutorial.nomeItem"));
            Jogar("tecla Escape");
        }
    }

    [Fact]
    public void SaidaDoTutorial()
    {
        Abrir("Tutorial");
        Jogar("tecla F1");
        Assert.True(Ativo("InterfacesTutorial.saida"));
        Jogar("tecla Escape");
        Assert.False(Ativo("InterfacesTutorial.saida"));
        Jogar("tecla F1;tecla F1");
        // F1 opens the exit panel and Escape cancels it; pressing F1 twice leaves for Inicio.
        Assert.Equal("Inicio", CenaAtual);
    }

    [Fact]
    public void TravaDaCamera()
    {
        Abrir("Tutorial");
        Jogar("tecla Q");
        // Q opens the mission panel with travarRotacao at 0, and a second Q sets it to 1.
        Assert.Equal(0, MouseLook.travarRotacao);
        Assert.True(Ativo("InterfacesMissao.painelMissao"));
        Jogar("tecla Q");
        Assert.Equal(1, MouseLook.travarRotacao);
        Jogar("quadros 1");
        Assert.True(Cursor.visible);
        Jogar(pegarPipeta + ";quadros 2");
        // The cursor shows after a frame, hides once the pipette is taken, and shows again after E
        // at PortaPipeta puts it back.
        Assert.False(Cursor.visible);
        Jogar("vai PortaPipeta;mira PortaPipeta;tecla E;quadros 1");
        Assert.True(Cursor.visible);
    }
}
