using UnityEngine;

/// <summary>
/// Builds every lab controller on this object at runtime, hands them the scene objects, and passes
/// the player's clicks on to the pipette, the swabs and what they touch.
/// </summary>
public class ControladorLaboratorio : MonoBehaviour
{
    public GameObject ponteira, pipeta, pipetaMesa, portaPipeta;
    public GameObject[] microtubo, microtuboExterno;
    public GameObject microtuboMao, portaMicrotubos;
    public GameObject[] swabAlgodaoMicrotubo;
    public GameObject[] objetoSolucao;
    public GameObject[] swabMesa, swabAlgodaoMesa;
    public GameObject swabMao, swabAlgodaoMao, portaSwab;
    public GameObject objAmostra;
    public GameObject[] liquidoAmostra;
    private ControladorPipeta cPipeta;
    private ControladorMicroTubo cMicroTubo;
    private ControladorSolucao cSolucao;
    private ControladorSwab cSwab;
    private ControladorAmostra cAmostra;

    void Start()
    {
        BancoTexturas bancoTexturas = gameObject.GetComponent<BancoTexturas>();
        cPipeta = gameObject.AddComponent<ControladorPipeta>();
        cPipeta.Inicializar(ponteira, pipeta, pipetaMesa, portaPipeta, bancoTexturas);
        cMicroTubo = gameObject.AddComponent<ControladorMicroTubo>();
        cMicroTubo.Inicializar(microtubo, microtuboExterno, microtuboMao, portaMicrotubos, swabAlgodaoMicrotubo, bancoTexturas);
        cSolucao = gameObject.AddComponent<ControladorSolucao>();
        cSolucao.Inicializar(objetoSolucao);
        cSwab = gameObject.AddComponent<ControladorSwab>();
        cSwab.Inicializar(swabMesa, swabAlgodaoMesa, swabMao, swabAlgodaoMao, portaSwab);
        cAmostra = gameObject.AddComponent<ControladorAmostra>();
        cAmostra.Inicializar(objAmostra, bancoTexturas, liquidoAmostra[0], liquidoAmostra[1], liquidoAmostra[2]);
    }

    /// <summary>
    /// As in the training room, the right button draws and the left dispenses; the first of the
    /// sample, a tube or a reagent that allows it gives or takes the liquid.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonUp(1) && cPipeta.VerificarExtracao())
        {
            bool extraiu = true;
            if (cAmostra.VerificarExtracao())
            {
                cAmostra.SetPodeExtrair(true);
            }
            else if (cMicroTubo.VerificaExtracao())
            {
                cPipeta.SetLiquidoExtracaoAUX(cMicroTubo.GetLiquidoDominante());
                cMicroTubo.SetPodeExtrair(true);
            }
            else if (cSolucao.VerificarExtracao())
            {
                cSolucao.SetPodeExtrair(true);
            }
            else
            {
                extraiu = false;
            }
            cPipeta.SetPodeExtrair(extraiu);
        }
        if (Input.GetMouseButtonUp(0) && cPipeta.VerificarEjecao())
        {
            bool injetou = true;
            if (cAmostra.VerificarInjecao())
            {
                cAmostra.SetPodeInjetar(true);
            }
            else if (cMicroTubo.VerificaInjecao())
            {
                cMicroTubo.SetTipoConteudoAUX(cPipeta.GetLiquido());
                cMicroTubo.SetPodeInjetar(true);
            }
            else if (cSolucao.VerificarInjecao())
            {
                cSolucao.SetLiquidoInjecao(cPipeta.GetLiquido());
                cSolucao.SetPodeInjetar(true);
            }
            else
            {
                injetou = false;
            }
            cPipeta.SetPodeEjetar(injetou);
        }
        else if (Input.GetMouseButtonUp(0) && cSwab.VerificarEjecao() && cMicroTubo.VerificarInjecaoSwab())
        {
            cMicroTubo.SetTipoConteudoAUX("swab");
            cMicroTubo.SetPodeInjetar(true);
            cSwab.SetPodeEjetar(true);
        }
        // Every tube holds a sample, as Rosa asks in her opening lines: the closing sequence starts.
        bool todosComAmostra = true;
        for (int i = 0; i < cMicroTubo.GetQtMicrotubos(); i++)
        {
            if (!cMicroTubo.GetSequencia(i).Contains("AddAmostra"))
            {
                todosComAmostra = false;
            }
        }
        if (todosComAmostra)
        {
            UIFinalizacao.podeFinalizar = true;
        }
    }
}
