/*
 * Wraps a tip reference: liquid state comes from the tip, while the pipette only tracks whether a
 * tip is attached. Inicializar must run before any liquid method, because each one dereferences
 * the tip.
 */
using UnityEngine;

public class PipetaTutorial : MonoBehaviour
{
    private PonteiraTutorial ponteira;
    private bool contemPonteira;

    public void Inicializar(PonteiraTutorial ponteira)
    {
        this.ponteira = ponteira;
        contemPonteira = true;
    }

    public bool ContemLiquido()
    {
        return ponteira.GetContemLiquido();
    }

    public void DescartarPonteira()
    {
        contemPonteira = false;
        // Discarding also empties the tip's liquid.
        ponteira.Ejetar();
    }
    public void ColocarPonteira()
    {
        contemPonteira = true;
    }

    public void EjetarLiquido()
    {
       ponteira.Ejetar();
    }
    
    public void ExtrairLiquido()
    {
        ponteira.Extrair();
    }
    public bool GetContemPonteira()
    {
        return contemPonteira;
    }
}
