/*
 * Counts remaining solution doses, starting at 10. Each extraction subtracts one, and
 * contemConteudo reports true while at least one dose remains.
 */
using UnityEngine;

public class SolucaoTutorial : MonoBehaviour
{
    private int conteudo;
    void Start()
    {
        conteudo = 10;   
    }

    public bool contemConteudo()
    {
        if(conteudo > 0)
        {
            return true;
        }
        return false;
    }

    public void retirarConteudo()
    {
        conteudo--;
    }

    public void colocarConteudo()
    {
        conteudo++;
    }
}
