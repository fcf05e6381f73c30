/*
 * Wraps the hand-held pipette and its tip for the other controllers. Start takes both from the
 * object pool, gives the tip a trigger and a PonteiraTutorial, and links a new PipetaTutorial to
 * that tip. Extrair and Ejetar swap the tip's material between liquid and empty while updating the
 * pipette's state. DescartarPonteira and AcoplarPonteira hide or show both the hand tip and the
 * table tip, returning whether anything changed.
 */
using UnityEngine;

public class ControladorPipetaTutorial : MonoBehaviour
{
    GameObject pipeta;
    GameObject ponteira;
    BancoTexturasTutorial bancoTexturas;
    GameObject ponteiraMesa;
    ObjectPoolTutorial objPool;

    // Start is called before the first frame update
    void Start()
    {
        objPool = GameObject.FindGameObjectWithTag("objControlador").GetComponent<ObjectPoolTutorial>();
        bancoTexturas = gameObject.GetComponent<BancoTexturasTutorial>();
        pipeta = objPool.pipetaMao;
        ponteira = objPool.ponteiraMao;
        ponteiraMesa = GameObject.FindGameObjectWithTag("ponteiraMesa");
        ponteira.AddComponent<trigger>();
        ponteira.AddComponent<PonteiraTutorial>();
        pipeta.AddComponent<PipetaTutorial>();
        pipeta.GetComponent<PipetaTutorial>().Inicializar(ponteira.GetComponent<PonteiraTutorial>());
    }

    // Update is called once per frame
    void Update()
    {
        // A reference that reads as null, which includes a destroyed Unity object, is looked up
        // again by tag each frame until found.
        if (pipeta == null)
        {
            pipeta = GameObject.FindGameObjectWithTag("PipetaMao");
        }
        if(ponteira == null) {
            ponteira = GameObject.FindGameObjectWithTag("Ponteira");
        }
    }
    /// <summary>
    /// True only when a tip exists and its trigger reports a collision; the extraction controller
    /// gates every liquid action on this.
    /// </summary>
    public bool VerificarInteracao() {
        if(ponteira != null && ponteira.GetComponent<trigger>().getEstaColidindo()) {
            return true;
        }
        return false;
    }
    public bool GetContemLiquido() {
        return pipeta.GetComponent<PipetaTutorial>().ContemLiquido();
    }
    public void Extrair() {
        ponteira.GetComponent<MeshRenderer>().material = bancoTexturas.RetornarMaterial("liquidoAzul");
        pipeta.GetComponent<PipetaTutorial>().ExtrairLiquido();
    }
    public void Ejetar() {
        ponteira.GetComponent<MeshRenderer>().material = bancoTexturas.RetornarMaterial("pipeta");
        pipeta.GetComponent<PipetaTutorial>().EjetarLiquido();
    }
    public bool DescartarPonteira() {
        PipetaTutorial pt = pipeta.GetComponent<PipetaTutorial>();
        if (pt.GetContemPonteira())
        {   
            // Ejecting first resets the tip material and clears the pipette's liquid before the
            // tip is hidden, so the tip shows empty when attached again.
            this.Ejetar();
            ponteiraMesa.SetActive(false);
            ponteira.SetActive(false);
            pt.DescartarPonteira();
            return true;
        }
        else
        {
            // No tip to discard, so the discard controller's flag stays unchanged.
            return false;
        }
    }
    /// <summary>
    /// Mirror of the discard: succeeds only when no tip is on, and shows both tips again.
    /// </summary>
    public bool AcoplarPonteira() {
        PipetaTutorial pt = pipeta.GetComponent<PipetaTutorial>();
        if(!pt.GetContemPonteira())
        {
            ponteiraMesa.SetActive(true);
            ponteira.SetActive(true);
            pt.ColocarPonteira();
            return true;
        }
        else
        {
            return false;
        }
    }
}
