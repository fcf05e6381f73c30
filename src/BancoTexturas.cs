/*
 * Swaps the material on an object's MeshRenderer, either by liquid name from materiais or back to
 * a default from materiaisPadroes chosen by the object's own name.
 */
using UnityEngine;

public class BancoTexturas : MonoBehaviour
{
    public Material[] materiais = new Material[5];
    public Material[] materiaisPadroes = new Material[5];
    public void RetornaTextura(GameObject objeto, string nome)
    {
        // "liquidoAzul" takes materiais[0] and "sangue" takes materiais[1]; any other name leaves
        // the material unchanged.
        switch (nome)
        {
            case "liquidoAzul":
                objeto.GetComponent<MeshRenderer>().material = materiais[0];
                break;
            case "sangue":
                objeto.GetComponent<MeshRenderer>().material = materiais[1];
                break;
        }
    }
    public void RetornaTexturaPadrao(GameObject objeto)
    {
        // Any name containing "liquido" matches, e.g. "liquido4", while "ponteira" must match
        // exactly.
        if (objeto.name.Contains("liquido"))
        {
            objeto.GetComponent<MeshRenderer>().material = materiaisPadroes[0];
        }
        else if(objeto.name == "ponteira")
        {
            objeto.GetComponent<MeshRenderer>().material = materiaisPadroes[1];
        }
    }
}
