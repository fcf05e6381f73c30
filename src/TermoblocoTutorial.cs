/*
 * Holds a heat block's microtube count and a 5-second countdown that runs while the block is in
 * use.
 */
using UnityEngine;

public class TermoblocoTutorial : MonoBehaviour
{
    private int qtMicrotubos;
    private bool emUso;
    private float time = 5f;

    public int GetQtMicrotubos(){return qtMicrotubos;}
    public bool GetEmUso(){return emUso;}
    public float GetTempo(){return time;}

    public void Utilizar()
    {
        emUso = true;
    }

    /// <summary>
    /// Each call subtracts the frame time. Once time falls below 0.02, the next call stops use and
    /// resets the timer to 5, so a run lasts about five seconds.
    /// </summary>
    public void ContarTempo()
    {
        if(emUso && time >= 0.02f)
        {
            time -= Time.deltaTime;
        }
        else
        {
            emUso = false;
            time = 5;
        }
    }

    public void ColocarConteudo(){qtMicrotubos++;}
    public void RemoverConteudo(){qtMicrotubos--;}
}
