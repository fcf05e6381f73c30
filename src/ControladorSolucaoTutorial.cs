/*
 * Attaches a content counter and a trigger to the object tagged "Solucao". Each frame it shows the
 * solution prompt when that object is targeted or being collided with and is within 1.5 units of
 * the main camera. The remaining methods pass straight through to the attached SolucaoTutorial,
 * whose count starts at 10.
 */
using UnityEngine;

public class ControladorSolucaoTutorial : MonoBehaviour
{
    private GameObject solucao;
    private InterfacesTutorial interfaces;

    void Start()
    {
        interfaces = gameObject.GetComponent<InterfacesTutorial>();
        solucao = GameObject.FindGameObjectWithTag("Solucao");
        solucao.AddComponent<SolucaoTutorial>();
        solucao.AddComponent<trigger>();
    }

    void Update()
    {
        MostrarInterface();
    }

    public void MostrarInterface()
    {
        // The collision flag from VerificarInteracao also counts, so the prompt can appear without
        // aiming at the object, as long as the distance check passes.
        if((solucao.GetComponent<trigger>().getAlvo() || VerificarInteracao()) && Vector3.Distance(Camera.main.transform.position, solucao.transform.position) <= 1.5f)
        {
            interfaces.MostrarSolucao(true);
        }
        else
        {
            interfaces.MostrarSolucao(false);
        }
    }

    public bool VerificarInteracao()
    {
        return (solucao.GetComponent<trigger>().getEstaColidindo());
    }
    public bool VerificarExtracao()
    {
        return (solucao.GetComponent<SolucaoTutorial>().contemConteudo());
    }
    public void ExtrairLiquido()
    {
        solucao.GetComponent<SolucaoTutorial>().retirarConteudo();
    }
    public void ColocarLiquido()
    {
        solucao.GetComponent<SolucaoTutorial>().colocarConteudo();
    }
}
