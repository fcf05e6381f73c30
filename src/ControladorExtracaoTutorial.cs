/*
 * After Inicializar, moves liquid each frame between the pipette and either the solution or a
 * microtube. When the tip touches the solution, right-click extracts if allowed and the pipette is
 * empty, and left-click returns held liquid. Otherwise, on a touched tube, left-click ejects into
 * an empty tube and right-click draws from a filled one. The ManusearPipeta argument matches the
 * listened button (1 right, 0 left), and 2 means no action is on offer.
 */
using UnityEngine;

public class ControladorExtracaoTutorial : MonoBehaviour
{
    ControladorSolucaoTutorial cSolucao;
    ControladorPortaMicrotuboT cMicrotubo;
    ControladorPipetaTutorial cPipeta;
    bool inicializado = false;
    string microtubosInjetados = "";
    string ultimoMicrotuboInjetado = "";
    InterfacesTutorial interfaces;
    bool extraiuSolucao = false;

    public void Inicializar(ControladorSolucaoTutorial cSolucao, ControladorPortaMicrotuboT cMicrotubo, ControladorPipetaTutorial cPipeta) {
        interfaces = gameObject.GetComponent<InterfacesTutorial>();
        this.cSolucao = cSolucao;
        this.cMicrotubo = cMicrotubo;
        this.cPipeta = cPipeta;
        inicializado = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (inicializado) {
            if (cSolucao.VerificarInteracao() && cPipeta.VerificarInteracao()) {
                // If the pipette is empty and the solution refuses extraction, neither branch runs
                // and no prompt is set this frame.
                if (cSolucao.VerificarExtracao() && !cPipeta.GetContemLiquido()) {
                    interfaces.ManusearPipeta(1);
                    if (Input.GetMouseButtonUp(1)) {
                        cSolucao.ExtrairLiquido();
                        cPipeta.Extrair();
                        // Stays true once set; the mission reads it to pass its extraction step.
                        extraiuSolucao = true;
                    }
                } else if (cPipeta.GetContemLiquido()) {
                    interfaces.ManusearPipeta(0);
                    if (Input.GetMouseButtonUp(0)) {
                        cSolucao.ColocarLiquido();
                        cPipeta.Ejetar();
                    }
                }
            } else if (cPipeta.VerificarInteracao() && cMicrotubo.verificarInteracao() != -1) {
                // Zero-based index of the first tube the tip touches, e.g. 1 for the second tube
                // after name sorting.
                int alvo = cMicrotubo.verificarInteracao();
                if (cPipeta.GetContemLiquido() && !cMicrotubo.GetContemLiquido(alvo)) {                   
                    interfaces.ManusearPipeta(0);
                    if(Input.GetMouseButtonUp(0)) {
                        cPipeta.Ejetar();
                        cMicrotubo.ColocarConteudo(alvo);
                        // Only the last tube is kept, as text, e.g. index 2 becomes "2"; the
                        // mission controller appends new indexes to microtubosInjetados through
                        // the setter below.
                        ultimoMicrotuboInjetado = alvo + "";
                    }
                } else if (!cPipeta.GetContemLiquido() && cMicrotubo.GetContemLiquido(alvo)) {                  
                    interfaces.ManusearPipeta(1);
                    if (Input.GetMouseButtonUp(1)) {
                        cPipeta.Extrair();
                        cMicrotubo.RetirarConteudo(alvo);
                    }
                }
            } else {
                interfaces.ManusearPipeta(2);
            }
        }
        
    }
    public bool GetExtraiuSolucao() {
        return extraiuSolucao;
    }
    public string GetUltimoInjetado() {
        return ultimoMicrotuboInjetado;
    }
    public string GetMicrotubosInjetados() {
        return microtubosInjetados;
    }
    public void SetMicrotubosInjetados(string microtubosInjetados) {
        this.microtubosInjetados = microtubosInjetados;
    }
}
