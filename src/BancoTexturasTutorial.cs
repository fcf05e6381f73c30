/*
 * Maps a fixed set of material keys to slots of an inspector-assigned array so other code can
 * fetch a material by name.
 */
using UnityEngine;

public class BancoTexturasTutorial : MonoBehaviour
{
    public Material[] materiais = new Material[4];

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Keys must match exactly and are case-sensitive; "liquidoAzul" returns slot 3, and any
    /// unknown key, including null, falls through to null.
    /// </summary>
    public Material RetornarMaterial(string material)
    {
        if(material == "microtubo")
        {
            return materiais[0];
        }
        else if(material == "liquido")
        {
            return materiais[1];
        }
        else if(material == "pipeta")
        {
            return materiais[2];
        }
        else if(material == "liquidoAzul")
        {
            return materiais[3];
        }
        return null;
    }
}
