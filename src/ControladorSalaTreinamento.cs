/*
 * Builds the tutorial room's controllers on this GameObject at start and wires them together. The
 * five standalone controllers are added first, and then the main controllers receive them through
 * Inicializar. The mission controller is created last so that it can be handed the extraction,
 * equipping, equipment and discard controllers. The getters give other code access to the
 * standalone controllers.
 */
using UnityEngine;

public class ControladorSalaTreinamento : MonoBehaviour
{
    private ControladorMissaoTutorial cMissao;
    private ControladorExtracaoTutorial cET;
    private ControladorEquipamento cEq;
    private ControladorEquipagem cEp;
    private ControladorDescarte cD;
    private ControladorPortaPipeta cPP;
    private ControladorTermoblocoT cT;
    private ControladorPortaMicrotuboT cPM;
    private ControladorSolucaoTutorial cST;
    private ControladorPipetaTutorial cPT;

    void Start()
    {
        cPP = gameObject.AddComponent<ControladorPortaPipeta>();
        cT = gameObject.AddComponent<ControladorTermoblocoT>();
        cPM = gameObject.AddComponent<ControladorPortaMicrotuboT>();
        cST = gameObject.AddComponent<ControladorSolucaoTutorial>();
        cPT = gameObject.AddComponent<ControladorPipetaTutorial>();
        // This must run after the standalone controllers exist, because each Inicializar call is
        // handed references to them. Components added with AddComponent run their own Start later,
        // before their first Update, so they are wired here before their scene lookups happen.
        InicializarControladoresPrincipais();
    }
    private void InicializarControladoresPrincipais()
    {
        cET = gameObject.AddComponent<ControladorExtracaoTutorial>();
        cET.Inicializar(cST, cPM, cPT);
        cEp = gameObject.AddComponent<ControladorEquipagem>();
        cEp.Inicializar(cPP, cPM);
        cEq = gameObject.AddComponent<ControladorEquipamento>();
        cEq.Inicializar(cT);
        cD = gameObject.AddComponent<ControladorDescarte>();
        cD.Inicializar(cPT);
        cMissao = gameObject.AddComponent<ControladorMissaoTutorial>();
        cMissao.Inicializar(cET, cEp, cEq, cD);
    }

    public ControladorPortaPipeta GetCPP()
    {
        return cPP;
    }
    public ControladorTermoblocoT GetCT()
    {
        return cT;
    }
    public ControladorPortaMicrotuboT GetCPM()
    {
        return cPM;
    }
    public ControladorSolucaoTutorial GetCST()
    {
        return cST;
    }
    public ControladorPipetaTutorial GetCPT()
    {
        return cPT;
    }
}
