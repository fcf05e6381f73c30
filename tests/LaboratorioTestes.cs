/*
 * Plays the laboratory scene through the start program's command strings and checks the pipette,
 * microtubes, reagents, swabs, sample tube, screen panels, menu, missions, closing dialogue,
 * glassware and tip bin. The constants and helpers build long command sequences from short ones:
 * pegarPipeta takes up the pipette, sangueNoMicrotubo1 moves blood into microtubo1, Reagente wraps
 * one action between touching and separating a reagent's two objects, and PorSwab carries a swab
 * into a microtube and back. Each test starts with Abrir, which clears the static state the
 * scripts share, so counters and flags begin at their reset values.
 */
using System.Collections;
using UnityEngine;
using Xunit;
using static Jogo;

public class LaboratorioTestes
{
    /// <summary>
    /// PipetaDoLaboratorio shows that E on the holder without the leading vai leaves the pipette
    /// inactive, so vai is part of the sequence.
    /// </summary>
    private const string pegarPipeta = "vai portaPipeta;mira portaPipeta;tecla E;mira";
    /// <summary>
    /// Touches the tip to the sample, draws with button 1, then injects into microtubo1 with button
    /// 0; PipetaDoLaboratorio expects this to empty the pipette and log AddAmostra for microtubo1.
    /// </summary>
    private const string sangueNoMicrotubo1 = "vai amostra;toca ponteira amostra;clique 1;separa ponteira amostra;toca ponteira microtubo1;clique 0;separa ponteira microtubo1";

    private static ControladorPipeta Pipeta()
    {
        return S<ControladorPipeta>("objControlador");
    }

    /// <summary>
    /// GetSequencia takes a zero-based index while the scene's tubes are named from 1: microtubo1's
    /// log is Sequencia(0) and microtubo3's is Sequencia(2), as the asserts below pair them.
    /// </summary>
    private static ArrayList Sequencia(int i)
    {
        return S<ControladorMicroTubo>("objControlador").GetSequencia(i);
    }

    /// <summary>
    /// For i = 1 this gives touch solucao1, touch Solucaosolucao1, the action, then separate from
    /// the two in the reverse order of touching.
    /// </summary>
    private static string Reagente(int i, string acao)
    {
        return "toca ponteira solucao" + i + ";toca ponteira Solucaosolucao" + i + ";" + acao + ";separa ponteira Solucaosolucao" + i + ";separa ponteira solucao" + i;
    }

    /// <summary>
    /// Picks up the numbered swab, clicks it into the numbered microtube, then returns the swab to
    /// its holder.
    /// </summary>
    private static void PorSwab(int swab, int microtubo)
    {
        Jogar("vai swab" + swab + ";mira swab" + swab + ";tecla E;vai microtubo" + microtubo + ";mira microtubo" + microtubo + ";clique 0");
        Jogar("vai portaSwab;mira portaSwab;tecla E;mira");
    }

    [Fact]
    public void PipetaDoLaboratorio()
    {
        Abrir("Laboratorio");
        // Without vai the key leaves the pipette on the table, as the next assert expects.
        Jogar("mira portaPipeta;tecla E");
        Assert.False(Ativo("pipeta"));
        Jogar(pegarPipeta);
        Assert.True(Ativo("pipeta"));
        Assert.False(Ativo("pipetaMesa"));
        Jogar("rola -1;rola -1");
        Assert.Equal(10.3f, Pipeta().GetVolumeProgramado());
        Jogar("rola 1;rola 1");
        Assert.Equal(20.6f, Pipeta().GetVolumeProgramado());
        // Touching the sample shows the draw panel; drawing swaps it for the inject panel and
        // loads sangue into the pipette.
        Jogar("toca ponteira amostra;quadros 1");
        Assert.True(Ativo("Interfaces.pipetar"));
        Jogar("clique 1;quadros 1");
        Assert.Equal("sangue", Pipeta().GetLiquido());
        Assert.True(Ativo("Interfaces.injetar"));
        Assert.False(Ativo("Interfaces.pipetar"));
        Jogar("separa ponteira amostra;toca ponteira microtubo1;clique 0;separa ponteira microtubo1");
        Assert.Contains("AddAmostra", Sequencia(0).ToArray());
        Assert.Equal("", Pipeta().GetLiquido());
        Assert.False(Pipeta().GetEstaContaminada());
        // Drawing reagent 0 with the tip that already held blood marks the pipette contaminated,
        // and its liquid takes the reagent object's name.
        Jogar(Reagente(0, "clique 1"));
        Assert.Equal("Solucaosolucao0", Pipeta().GetLiquido());
        Assert.True(Pipeta().GetEstaContaminada());
        // Clicking on the bin discards the tip, which hides it; button 1 at the tip box fits a
        // fresh one and clears the contamination.
        Jogar("toca ponteira Lixeira;clique 0;separa ponteira Lixeira");
        Assert.False(Ativo("ponteira"));
        Jogar("vai PortaPonteiras;clique 1");
        Assert.True(Ativo("ponteira"));
        Assert.False(Pipeta().GetEstaContaminada());
        // The last rola -1 comes after the pipette is back on the table, so the volume is expected
        // to stay 20.6: scrolling changes it only while the pipette is held.
        Jogar("vai portaPipeta;mira portaPipeta;tecla E;rola -1");
        Assert.False(Ativo("pipeta"));
        Assert.True(Ativo("pipetaMesa"));
        Assert.Equal(20.6f, Pipeta().GetVolumeProgramado());
    }

    [Fact]
    public void MicrotubosDoLaboratorio()
    {
        Abrir("Laboratorio");
        // Aiming at microtubo2 opens the first microtube panel with its number in the centre ball,
        // which is red before any change.
        Jogar("vai microtubo2;mira microtubo2;quadros 1");
        Assert.True(Ativo("Interfaces.painelMicrotubos1"));
        Assert.Equal("2", Texto("Interfaces.bolaCentroTexto"));
        Assert.Equal(Color.red, Cor("Interfaces.bolaCentroImg"));
        // R switches to the second panel and Alpha3 selects 3, turning the third number image,
        // index 2, green.
        Jogar("tecla R;tecla Alpha3;quadros 1");
        Assert.True(Ativo("Interfaces.painelMicrotubos2"));
        Assert.Equal("3", Texto("Interfaces.bolaCentroTexto"));
        Assert.Equal(Color.green, Cor("Interfaces.imagensNumeros[2]"));
        // E takes the tube into the hand: the table copy hides, the hand copy shows and
        // Personagem.objetoEquipado holds microtubo until the tube is put back in the rack.
        Jogar("tecla E");
        Assert.False(Ativo("microtubo2"));
        Assert.True(Ativo("microtuboMao"));
        Assert.Equal("microtubo", Personagem.objetoEquipado);
        Jogar("vai portaMicrotubos;mira portaMicrotubos;tecla E;mira");
        Assert.True(Ativo("microtubo2"));
        Assert.False(Ativo("microtuboMao"));
        Assert.False(Personagem.itemEquipado);
        // Blood, then a reagent, then a draw: the log and the dominant liquid's material follow.
        Jogar(pegarPipeta + ";" + sangueNoMicrotubo1);
        // The material name is compared with BancoTexturas' entries: blood gives entry 1, adding
        // reagent 0 switches to entry 0, and drawing back out with button 1 returns to entry 1.
        Assert.Equal("BancoTexturas.materiais[1]", Material("liquido1"));
        Jogar(Reagente(0, "clique 1") + ";toca ponteira microtubo1;clique 0");
        Assert.Equal("BancoTexturas.materiais[0]", Material("liquido1"));
        // LuzVerde shows while the tip is in microtubo1 and hides once it separates; its x is
        // asserted as -5.6 there and -24.2 once the tip is in microtubo3.
        Assert.True(Ativo("LuzVerde"));
        Assert.Equal(-5.6f, O("LuzVerde").transform.position.x);
        Jogar("clique 1;separa ponteira microtubo1;quadros 1");
        Assert.Equal("BancoTexturas.materiais[1]", Material("liquido1"));
        Assert.False(Ativo("LuzVerde"));
        // Injecting the drawn liquid into microtubo3 logs ExtrairSobrenadante on microtubo1's list
        // and AddSobrenadante on microtubo3's.
        Jogar("toca ponteira microtubo3;clique 0");
        Assert.Equal(new object[] { "AddAmostra", "AddSolucaosolucao0", "ExtrairSobrenadante" }, Sequencia(0).ToArray());
        Assert.Equal(new object[] { "AddSobrenadante" }, Sequencia(2).ToArray());
        Assert.Equal(-24.2f, O("LuzVerde").transform.position.x);
    }

    [Fact]
    public void Reagentes()
    {
        Abrir("Laboratorio");
        // Aiming at a reagent names it in the panel; SolucaoLiseCelular shows for solucao0 and
        // hides again when solucao6 is aimed at.
        Jogar("vai solucao0;mira solucao0;quadros 1");
        Assert.Equal("Solução de Lise Celular", Texto("Interfaces.nomeSolucao"));
        Assert.True(Ativo("SolucaoLiseCelular"));
        Jogar("vai solucao6;mira solucao6;quadros 1");
        Assert.Equal("Solucao de Reidratação do DNA", Texto("Interfaces.nomeSolucao"));
        Assert.False(Ativo("SolucaoLiseCelular"));
        // After one draw solucao1 holds 64, and injecting back brings it to 65; this clean return
        // leaves it uncontaminated.
        Jogar("mira;" + pegarPipeta + ";" + Reagente(1, "clique 1"));
        Solucao solucao1 = S<Solucao>("solucao1");
        Assert.Equal(64, solucao1.GetConteudo());
        Jogar(Reagente(1, "clique 0"));
        Assert.Equal(65, solucao1.GetConteudo());
        Assert.False(solucao1.GetEstaContaminado());
        // The tip then visits microtubo1 and draws from solucao2 before injecting into solucao1,
        // which is expected to contaminate solucao1 while solucao2, only drawn from, stays clean.
        Jogar(Reagente(1, "clique 1") + ";toca ponteira microtubo1;clique 0;separa ponteira microtubo1;" + Reagente(2, "clique 1") + ";" + Reagente(1, "clique 0"));
        Assert.True(solucao1.GetEstaContaminado());
        Assert.False(S<Solucao>("solucao2").GetEstaContaminado());
    }

    [Fact]
    public void Swabs()
    {
        Abrir("Laboratorio");
        // E from afar does not pick up swab2; after vai its panel opens with its title.
        Jogar("mira swab2;tecla E");
        Assert.True(Ativo("swab2"));
        Jogar("vai swab2;quadros 1");
        Assert.True(Ativo("Interfaces.swab"));
        Assert.Equal("3 - Saliva Vítima", Texto("Interfaces.tituloSwab"));
        Jogar("tecla E");
        Assert.False(Ativo("swab2"));
        Assert.True(Ativo("swabMao"));
        Assert.True(Ativo("algodaoMao"));
        // Putting the swab in microtubo3 logs AddAmostra on index 2 and moves the cotton from the
        // hand to algodao3; returning the swab leaves nothing equipped and its cotton still
        // hidden.
        Jogar("vai microtubo3;mira microtubo3;clique 0");
        Assert.Contains("AddAmostra", Sequencia(2).ToArray());
        Assert.True(Ativo("algodao3"));
        Assert.False(Ativo("algodaoMao"));
        Assert.False(Ativo("algodaoSwab2"));
        Jogar("vai portaSwab;mira portaSwab;tecla E");
        Assert.True(Ativo("swab2"));
        Assert.False(Ativo("swabMao"));
        Assert.False(Ativo("algodaoSwab2"));
        Assert.False(Personagem.itemEquipado);
    }

    [Fact]
    public void TuboDeAmostra()
    {
        Abrir("Laboratorio");
        // The sample tube starts with 5 units and the visible level object follows the volume: 5
        // shows amostraNivel1, 4 amostraNivel2 and 3 amostraNivel3.
        Amostra amostra = S<Amostra>("amostra");
        Assert.Equal(5, amostra.GetVolumeDisponivel());
        Jogar(pegarPipeta + ";vai amostra;toca ponteira amostra;clique 0;clique 1");
        Assert.Equal(4, amostra.GetVolumeDisponivel());
        Assert.False(Ativo("amostraNivel1"));
        Assert.True(Ativo("amostraNivel2"));
        Jogar("clique 0");
        Assert.Equal(5, amostra.GetVolumeDisponivel());
        Assert.True(Ativo("amostraNivel1"));
        // This time the blood goes into microtubo1 instead of back into the tube, so the second
        // draw leaves 3.
        Jogar("clique 1;separa ponteira amostra;toca ponteira microtubo1;clique 0;separa ponteira microtubo1;toca ponteira amostra;clique 1");
        Assert.Equal(3, amostra.GetVolumeDisponivel());
        Assert.True(Ativo("amostraNivel3"));
        Assert.False(Ativo("amostraNivel2"));
    }

    [Fact]
    public void PaineisDeInformacaoDoLaboratorio()
    {
        Abrir("Laboratorio");
        Jogar("vai amostra;mira amostra;tecla I");
        Assert.True(Ativo("InterfaceInformacao.painelInfo"));
        Assert.Equal("amostra", Texto("InterfaceInformacao.nomeItem"));
        Jogar("tecla Escape");
        Assert.False(Ativo("InterfaceInformacao.painelInfo"));
        Jogar("vai solucao4;mira solucao4;tecla I");
        Assert.Equal("Isopropanol", Texto("InterfaceInformacao.nomeItem"));
        Assert.True(Ativo("InterfaceInformacao.solucao"));
        Jogar("tecla Escape");
        Assert.False(Ativo("InterfaceInformacao.solucao"));
    }

    [Fact]
    public void PaineisDaTela()
    {
        Abrir("Laboratorio");
        // The controller's methods are called directly, so each assert sees the change at once
        // without running a frame.
        Interfaces i = S<Interfaces>("UIControlador");
        // The title keeps the first equipment activated; removing Termociclador keeps the panel
        // up, while removing Vortex hides it even though Centrifuga's own panel stays shown until
        // Centrifuga is removed.
        i.AtivarEquipamento("Vortex");
        i.AtivarEquipamento("Termociclador");
        Assert.Equal("Vortex", Texto("Interfaces.tituloEquipamentos"));
        Assert.True(Ativo("Interfaces.vortex"));
        i.DesativarEquipamento("Termociclador");
        Assert.True(Ativo("Interfaces.equipamentos"));
        i.AtivarEquipamento("Centrifuga");
        Assert.True(Ativo("Interfaces.centrifuga"));
        i.DesativarEquipamento("Vortex");
        Assert.False(Ativo("Interfaces.equipamentos"));
        i.DesativarEquipamento("Centrifuga");
        Assert.False(Ativo("Interfaces.centrifuga"));
        // Sample 3 shows as #3 with a quantification text that uses a decimal comma; the second
        // call, with 2 and 7, is expected to leave #3 in place.
        i.AtivarInterfaceEspectro(3, 1);
        Assert.Equal("#3", Texto("Interfaces.numeroAmostra"));
        Assert.Equal("0,8 μg/μl", Texto("Interfaces.quantificacao"));
        Assert.Equal(Color.red, S<UnityEngine.UI.Text>("Interfaces.A260_280").color);
        i.AtivarInterfaceEspectro(2, 7);
        Assert.Equal("#3", Texto("Interfaces.numeroAmostra"));
        i.EmitirErro("Amostra contaminada");
        Assert.True(Ativo("Interfaces.painelErroEspectro"));
        Assert.Equal("Amostra contaminada", Texto("Interfaces.erroEspectro"));
        // A time of 2 shows 2.0, while 0.2 shows Ok with a green image.
        i.FinalizarLaboratorio(2f);
        Assert.Equal("2.0", Texto("Interfaces.textoTempoAmostra1"));
        i.FinalizarLaboratorio(0.2f);
        Assert.Equal("Ok", Texto("Interfaces.textoTempoAmostra1"));
        Assert.Equal(Color.green, Cor("Interfaces.imgTempoAmostra1"));
        // Five calls give 4, so the count of analysed samples stops at 4.
        for (int n = 0; n < 5; n++)
        {
            i.UpQtAmostrasAnalizadas();
        }
        Assert.Equal(4, i.GetQtAmostrasAnalizadas());
        i.AtivarPainelPlacaPCR();
        i.AtivarPainelTermociclador();
        Assert.True(Ativo("Interfaces.placaTermociclador") && Ativo("Interfaces.termociclador"));
        // The Color32 is compared as a Color through the stub's conversion, which divides each
        // byte by 255; tube number 9 shows ? in the centre ball.
        i.AtivarInterfaceMicrotubo(true, 4);
        Assert.Equal((Color)new Color32(185, 209, 255, 255), Cor("Interfaces.bolaCentroImg"));
        i.AtivarInterfaceMicrotubo(true, 9);
        Assert.Equal("?", Texto("Interfaces.bolaCentroTexto"));
        // F12 opens the debug panel; Escape is expected to close it along with both spectrum
        // panels, and F1 twice returns to Inicio.
        Jogar("tecla F12");
        Assert.True(Ativo("Interfaces.debug"));
        Jogar("tecla Escape");
        Assert.False(Ativo("Interfaces.debug") || Ativo("Interfaces.painelEspectro") || Ativo("Interfaces.painelErroEspectro"));
        Jogar("tecla F1;tecla F1");
        Assert.Equal("Inicio", CenaAtual);
    }

    [Fact]
    public void MenuDoLaboratorio()
    {
        Abrir("Laboratorio");
        // Two frames after M the menu is open, the press is counted once from the zero Abrir set,
        // and time stops; Tab counts one Saiba Mais click and three RightArrow presses mark the
        // lab's Saiba Mais as read.
        Jogar("tecla M;quadros 2");
        Assert.True(Ativo("Menu.painelMenu"));
        Assert.Equal(1, Avaliador.qtCliquesMenu);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Cursor.visible);
        Jogar("tecla Tab;quadros 1");
        Assert.Equal(1, Avaliador.qtCliquesSaibaMais);
        Assert.True(Ativo("Menu.secoes[1]"));
        Jogar("tecla RightArrow;tecla RightArrow;tecla RightArrow;quadros 1");
        Assert.True(Avaliador.leuSaibaMaisInteiroLab);
        // Escape closes the menu after two frames and restores timeScale to 1.
        Jogar("tecla Escape;quadros 2");
        Assert.False(Ativo("Menu.painelMenu"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void DialogoEMissoesDoLaboratorio()
    {
        Abrir("Laboratorio");
        Assert.StartsWith("Bem-vindo(a) ao Laboratório", Texto("Quest.textoNPC"));
        // The ninth Tab shows the last line, and one more Tab closes the NPC panel.
        Assert.StartsWith("Agora é com você!", Dialogo("Quest.textoNPC", 9)[8]);
        Jogar("tecla Tab;quadros 1");
        Assert.False(Ativo("Quest.painelNPC"));
        Jogar("tecla Q");
        Assert.True(Ativo("Quest.painelMissao"));
        Jogar("tecla Q");
        Assert.False(Ativo("Quest.painelMissao"));
        Quest quest = S<Quest>("UIControlador");
        // Missions fill the steps in order, so the second one lands at index 1; CompletarEtapa
        // marks step 0 done and moves the current step to 1, and after LimparEtapas the next
        // mission starts again at index 0.
        quest.AdicionarMissao("Extraia o DNA");
        quest.AdicionarMissao("Use o termobloco");
        Assert.Equal("Use o termobloco", Texto("Quest.textoEtapas[1]"));
        Assert.True(Ativo("Quest.etapas[1]"));
        quest.CompletarEtapa();
        Assert.True(Ativo("Quest.imgEtapaCompleta[0]"));
        Assert.Equal(1, quest.GetPassoAtual());
        quest.LimparEtapas();
        Assert.False(Ativo("Quest.etapas[0]"));
        quest.AdicionarMissao("Centrifugue");
        Assert.Equal("Centrifugue", Texto("Quest.textoEtapas[0]"));
        // An alert line is queued and shown once the NPC panel is opened and a frame runs;
        // TrocarNPC is expected to accept rodney in lower case and Rosa capitalised.
        quest.FalasDeAlerta();
        quest.ativarNPC();
        Jogar("quadros 1");
        Assert.Equal(1, quest.GetQtFalasRosa());
        Assert.StartsWith("Oi, desculpa interromper", Texto("Quest.textoNPC"));
        quest.TrocarNPC("rodney");
        Assert.Same(quest.imgNPCRodney, S<UnityEngine.UI.Image>("Quest.imgNPC").sprite);
        quest.TrocarNPC("Rosa");
        Assert.Same(quest.imgNPCRosa, S<UnityEngine.UI.Image>("Quest.imgNPC").sprite);
    }

    [Fact]
    public void FimDoLaboratorio()
    {
        Abrir("Laboratorio");
        // Blood in microtubo1 and swabs in microtubos 2 and 3 are not yet enough to allow
        // finishing; the third swab, into microtubo4, opens the finishing panel two frames later
        // with time stopped.
        Jogar(pegarPipeta + ";" + sangueNoMicrotubo1 + ";vai portaPipeta;mira portaPipeta;tecla E;mira");
        PorSwab(1, 2);
        PorSwab(2, 3);
        Jogar("quadros 1");
        Assert.False(UIFinalizacao.podeFinalizar);
        PorSwab(3, 4);
        Jogar("quadros 2");
        Assert.True(Ativo("UIFinalizacao.painelFinalizacao"));
        Assert.Equal(0, Time.timeScale);
        Assert.StartsWith("Estes são os resultados.", Texto("Quest.textoNPC"));
        // Tabs step through the results lines and then the two data panels, Amanda's and then
        // Ian's in its place.
        Assert.StartsWith("Fico feliz", Dialogo("Quest.textoNPC", 5)[4]);
        Jogar("tecla Tab;quadros 1");
        Assert.True(Ativo("UIFinalizacao.painelDadosAmanda"));
        Jogar("tecla Tab;quadros 1");
        Assert.True(Ativo("UIFinalizacao.painelDadosIan"));
        Assert.False(Ativo("UIFinalizacao.painelDadosAmanda"));
        Assert.StartsWith("Foi um prazer", Dialogo("Quest.textoNPC", 7)[6]);
        // The scene changes only on the Tab after the last line: the first of these Tabs keeps
        // Laboratorio and the next loads Desfecho.
        Jogar("tecla Tab;quadros 1");
        Assert.Equal("Laboratorio", CenaAtual);
        Jogar("tecla Tab;quadros 1");
        Assert.Equal("Desfecho", CenaAtual);
    }

    [Fact]
    public void Vidraria()
    {
        Abrir("Laboratorio");
        // Two increases reach 3, so the becker is expected to start at 1; four decreases from 3
        // would give -1, so the expected 0 means the volume stops at zero.
        Vidraria becker = S<Vidraria>("becker");
        becker.aumentarVolume();
        becker.aumentarVolume();
        Assert.Equal(3, becker.conteudo);
        for (int i = 0; i < 4; i++)
        {
            becker.diminuirVolume();
        }
        Assert.Equal(0, becker.conteudo);
        // O searches only the scene's object list, so the null means quebrar took the becker out
        // of that list, as Destroy does.
        becker.quebrar();
        Assert.Null(O("becker"));
    }

    [Fact]
    public void DescarteDePonteiras()
    {
        Abrir("Laboratorio");
        // Ten discards each return 1 and the eleventh returns 0 with the count still 10, so the
        // bin holds ten tips until LimparDescarte empties it.
        DescartePonteiras descarte = S<DescartePonteiras>("Lixeira");
        for (int i = 0; i < 10; i++)
        {
            Assert.Equal(1, descarte.AcrescentarDescarte());
        }
        Assert.Equal(0, descarte.AcrescentarDescarte());
        Assert.Equal(10, descarte.ChekarLixo());
        descarte.LimparDescarte();
        Assert.Equal(0, descarte.ChekarLixo());
    }
}
