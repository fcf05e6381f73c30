/*
 * Tracks whether a pipette tip holds liquid: Extrair fills it, Ejetar empties it, and it starts
 * empty.
 */
using UnityEngine;

public class PonteiraTutorial : MonoBehaviour
{
    private bool contemLiquido;

    void Start()
    {
        contemLiquido = false;
    }

    public void Extrair()
    {
        contemLiquido = true;
    }
    public void Ejetar()
    {
        contemLiquido = false;
    }
    public bool GetContemLiquido()
    {
        return contemLiquido;
    }
}
