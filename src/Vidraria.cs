/*
 * Holds a whole-unit fill level kept between 0 and capacidade, starting at 2 of 3; quebrar
 * destroys the object.
 */
using UnityEngine;

public class Vidraria : MonoBehaviour
{
    public int conteudo = 2, capacidade = 3;

    public void aumentarVolume()
    {
        if (conteudo < capacidade)
        {
            conteudo++;
        }
    }

    public void diminuirVolume()
    {
        if (conteudo > 0)
        {
            conteudo--;
        }
    }

    public void quebrar()
    {
        Destroy(gameObject);
    }
}
