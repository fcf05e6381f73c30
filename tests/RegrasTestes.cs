/*
 * xUnit tests that check the rules of single laboratory and crime-scene components. Every test
 * calls Abrir first, before it builds or looks up anything. It then drives a component either
 * directly, through a fresh instance from Novo or one looked up in the opened scene, or through
 * scripted input strings passed to Jogar. Results are checked through return values and through UI
 * state read back by name with Ativo, Texto and Cor.
 */
using UnityEngine;
using Xunit;
using static Jogo;

public class RegrasTestes
{
    /// <summary>
    /// Builds a GameObject named after the component type and attaches a new T to it. No setup runs
    /// here, so each caller invokes the component's own initialiser (Inicializar, instanciar)
    /// itself.
    /// </summary>
    private static T Novo<T>() where T : Component, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    [Fact]
    public void MicroTubo_LiquidoDominanteERegistro()
    {
        Abrir("Laboratorio");
        MicroTubo tubo = Novo<MicroTubo>();
        tubo.Inicializar();
        // Before anything is injected, a freshly initialised tube already reports liquidoAzul as
        // dominant.
        Assert.Equal("liquidoAzul", tubo.GetLiquidoDominante());
        tubo.Injetar("sangue");
        tubo.Injetar("liquidoAzul");
        Assert.Equal("liquidoAzul", tubo.GetLiquidoDominante());
        tubo.Injetar("tubo");
        // Injecting "tubo" after sangue and liquidoAzul switches the dominant liquid back to
        // sangue.
        Assert.Equal("sangue", tubo.GetLiquidoDominante());
        tubo.Extrair();
        tubo.Injetar("swab");
        // Five calls give five sequence entries: the "tubo" injection is logged as Addtubo and
        // Extrair as ExtrairSobrenadante. The content string still lists only the three liquids,
        // and capacity ends at 2.
        Assert.Equal("AddAmostra/AddSobrenadante/Addtubo/ExtrairSobrenadante/AddAmostra/", tubo.SeqToString());
        Assert.Equal("sangue/liquidoAzul/swab/", tubo.ConteudoToString());
        Assert.Equal(2, tubo.GetCapacidade());
    }

    [Fact]
    public void Ponteira_Contaminacao()
    {
        Abrir("Laboratorio");
        Ponteira ponteira = Novo<Ponteira>();
        ponteira.instanciar();
        // An empty tip refuses to inject; one Extrair makes the next Injetar succeed.
        Assert.False(ponteira.Injetar());
        ponteira.Extrair("sangue");
        Assert.True(ponteira.Injetar());
        ponteira.Extrair("sangue");
        // Drawing sangue again after sangue leaves the tip clean, while a different liquid
        // afterwards (liquidoAzul) marks it contaminated.
        Assert.False(ponteira.GetEstaContaminada());
        ponteira.Injetar();
        ponteira.Extrair("liquidoAzul");
        Assert.True(ponteira.GetEstaContaminada());
        ponteira.DesativarPonteira();
        ponteira.Extrair("liquidoAzul");
        // After DesativarPonteira a new draw starts clean, yet the used flag stays true.
        Assert.False(ponteira.GetEstaContaminada());
        Assert.True(ponteira.GetFoiUtilizada());
    }

    [Fact]
    public void Amostra_LimitesEOrdemDosNiveis()
    {
        Abrir("Laboratorio");
        Amostra amostra = S<Amostra>("amostra");
        // A full sample refuses injection; five extractions empty it, so extraction is then
        // refused and injection allowed.
        Assert.False(amostra.VerificarInjecao());
        for (int i = 0; i < 5; i++)
        {
            amostra.Extrair();
        }
        Assert.False(amostra.VerificarExtracao());
        Assert.True(amostra.VerificarInjecao());
        // The level meshes are sorted by name, whatever order they come in.
        ControladorAmostra controlador = Novo<ControladorAmostra>();
        // The three level objects are passed out of order (3, 1, 2) after an unrelated object and
        // a null.
        controlador.Inicializar(new GameObject("outra"), null, O("amostraNivel3"), O("amostraNivel1"), O("amostraNivel2"));
        Assert.Equal("amostraNivel1", controlador.liquidoAmostra[0].name);
        Assert.Equal("amostraNivel3", controlador.liquidoAmostra[2].name);
    }

    [Fact]
    public void Interfaces_DonoDosPaineisEInformacao()
    {
        Abrir("Laboratorio");
        Interfaces i = S<Interfaces>("UIControlador");
        i.AtivarDesequipar("Swab");
        i.DesativarDesequipar("Pipeta");
        // The desequipar panel stays active because Swab, which activated it, has not released it;
        // Pipeta's release does not count. Only Swab's own DesativarDesequipar hides it.
        Assert.True(Ativo("Interfaces.desequipar"));
        i.DesativarDesequipar("Swab");
        Assert.False(Ativo("Interfaces.desequipar"));
        i.AtivarEquipavel("Pipeta");
        i.DesativarEquipavel("Swab");
        Assert.True(Ativo("Interfaces.equipaveis"));
        i.ColorirImagem(2);
        i.ColorirImagem(-1);
        // ColorirImagem(-1) is expected to leave imagensNumeros[1] white after the earlier
        // ColorirImagem(2).
        Assert.Equal(Color.white, Cor("Interfaces.imagensNumeros[1]"));
        InterfaceInformacao info = S<InterfaceInformacao>("UIControlador");
        info.InterfaceInfo("amostra");
        info.InterfaceInfo("vortex");
        // Asking for vortex while the amostra panel is open keeps the amostra name. Asking for
        // amostra again closes the panel and hides its section.
        Assert.Equal("amostra", Texto("InterfaceInformacao.nomeItem"));
        info.InterfaceInfo("amostra");
        Assert.False(info.GetPainelAtivo());
        Assert.False(Ativo("InterfaceInformacao.amostra"));
    }

    [Fact]
    public void BarraIcone_Casas()
    {
        Abrir("Crime");
        BarraIcone barra = S<BarraIcone>("UIControlador");
        // copo is not accepted as an item, while sangue fills slot 0 with a capitalised label.
        Assert.False(barra.AdicionarItem("copo"));
        Assert.True(barra.AdicionarItem("sangue"));
        Assert.Equal("Sangue", Texto("BarraIcone.textoItens[0]"));
        barra.AdicionarItem("cigarro");
        barra.AdicionarItem("saliva");
        Assert.False(barra.VerificarCompletouTudo());
        barra.AdicionarItem("unha");
        // Sangue, cigarro and saliva are not enough; unha, the fourth item, completes the bar.
        Assert.True(barra.VerificarCompletouTudo());
    }

    [Fact]
    public void Quest_CasasCheiasEFalasAcrescentadas()
    {
        Abrir("Laboratorio");
        Quest quest = S<Quest>("UIControlador");
        for (int i = 0; i < 7; i++)
        {
            quest.AdicionarMissao("etapa " + i);
        }
        // Seven AdicionarMissao calls keep only six steps, and slot 5 holds "etapa 5".
        Assert.Equal(6, quest.GetQtPassos());
        Assert.Equal("etapa 5", Texto("Quest.textoEtapas[5]"));
        quest.FalasIntervaloTermobloco1();
        quest.FalasIntervaloTermobloco2();
        // Each interval speech adds one line to Rosa's count, giving 2.
        Assert.Equal(2, quest.GetQtFalasRosa());
    }

    [Fact]
    public void MenuDoCrime_PaginasContamOSaldo()
    {
        Abrir("Crime");
        Jogar("tecla M;tecla Tab;tecla Tab;tecla LeftArrow;tecla RightArrow;tecla RightArrow;tecla RightArrow;quadros 1");
        // The LeftArrow cancels one RightArrow, so the net count of 2 shows secoesSaibaMais[2]
        // without yet setting leuOCrime. One more page sets it.
        Assert.True(Ativo("InterfacesCrime.secoesSaibaMais[2]"));
        Assert.False(Avaliador.leuOCrime);
        Jogar("tecla RightArrow;quadros 1");
        Assert.True(Avaliador.leuOCrime);
    }

    [Fact]
    public void Descarte_BeckerAntesDoPortaPonteiras()
    {
        Abrir("Tutorial");
        Jogar("vai PortaPipeta;mira PortaPipeta;tecla E;mira;toca ponteira Lixeira;toca corpo PortaPonteiras;quadros 1");
        // The tip touches Lixeira and then PortaPonteiras in the same frame, and the discard label
        // shows the beaker. Clicking 0 there keeps the tip, while clicking 1 discards it.
        Assert.Equal("Becker de Descarte", Texto("InterfacesTutorial.textoDescarte"));
        Jogar("clique 0");
        Assert.True(Ativo("ponteira"));
        Jogar("clique 1");
        Assert.False(Ativo("ponteira"));
    }

    [Fact]
    public void Laboratorio_CliquesQueNadaFazem()
    {
        Abrir("Laboratorio");
        ControladorPipeta pipeta = S<ControladorPipeta>("objControlador");
        Jogar("vai portaPipeta;mira portaPipeta;tecla E;mira;toca ponteira microtubo1;clique 1");
        // Clicking 1 with an empty tip in microtubo1 leaves the pipette holding nothing and logs
        // no step in tube 0's sequence.
        Assert.Equal(string.Empty, pipeta.GetLiquido() ?? string.Empty);
        Assert.Empty(S<ControladorMicroTubo>("objControlador").GetSequencia(0));
        // A full reagent takes nothing back.
        Jogar("separa ponteira microtubo1;toca ponteira solucao0;toca ponteira Solucaosolucao0;clique 1;separa ponteira Solucaosolucao0;separa ponteira solucao0");
        Jogar("toca ponteira solucao1;toca ponteira Solucaosolucao1;clique 0");
        Assert.Equal("Solucaosolucao0", pipeta.GetLiquido());
        // solucao1 keeps 65 and stays uncontaminated even though a pipette holding another reagent
        // clicked 0 into it.
        Assert.Equal(65, S<Solucao>("solucao1").GetConteudo());
        Assert.False(S<Solucao>("solucao1").GetEstaContaminado());
        Jogar("vai swab1;mira swab1;clique 0");
        // Clicking on swab1 leaves algodaoSwab1 active.
        Assert.True(Ativo("algodaoSwab1"));
    }
}
