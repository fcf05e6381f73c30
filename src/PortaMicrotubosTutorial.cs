/*
 * Counts the microtubes in a holder. Inicializar sets the count, and each take or return changes
 * it by one with no bounds.
 */
using UnityEngine;

public class PortaMicrotubosTutorial : MonoBehaviour
{
    private int qtMicrotubos;

    public void Inicializar(int qtMicrotubos)
    {
        this.qtMicrotubos = qtMicrotubos;
    }

    public void RetirarMicrotubo()
    {
        qtMicrotubos--;
    }
    public void ColocarMicrotubos()
    {
        qtMicrotubos++;
    }
}
