/*
 * Holds a single filled-or-empty flag for a microtube, empty at start; repeated fills or empties
 * just set the same value.
 */
using UnityEngine;

public class MicroTuboTutorial : MonoBehaviour
{
    private bool contemConteudo;

    void Start()
    {
        contemConteudo = false;
    }

    public void RetirarConteudo()
    {
        contemConteudo = false;
    }
    public void ColocarConteudo()
    {
        contemConteudo = true;
    }
    public bool GetContemConteudo()
    {
        return contemConteudo;
    }
}
