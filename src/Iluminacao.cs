/*
 * Activates this object at one of six fixed world positions, all at height 4.43, or deactivates
 * it; estaAcesa tracks which of the two states it is in.
 */
using UnityEngine;

public class Iluminacao : MonoBehaviour
{
    private bool estaAcesa;

    void Start()
    {
        
    }

    public void ascenderTermobloco() { ascender(-13.568f, 4.43f, 41.345f); }
    public void ascenderPortaMicrotubos() { ascender(-14.163f, 4.43f, 39.005f); }
    public void ascenderPipeta() { ascender(-14.862f, 4.43f, 39.005f); }
    public void ascenderSolucao() { ascender(-15.754f, 4.43f, 39.005f); }
    public void ascenderBecker() { ascender(-12.162f, 4.43f, 39.005f); }
    public void ascenderPortaPonteiras() { ascender(-12.782f, 4.43f, 39.005f); }

    /// <summary>
    /// The position is replaced outright, so calling any ascender method while the object is
    /// already active just moves it to the new spot.
    /// </summary>
    private void ascender(float x, float y, float z)
    {
        gameObject.SetActive(true);
        Vector3 posicao;
        posicao.x = x;
        posicao.y = y;
        posicao.z = z;
        gameObject.transform.position = posicao;
        estaAcesa = true;
    }

    public void apagar()
    {
        gameObject.SetActive(false);
        estaAcesa = false;
    }
}
