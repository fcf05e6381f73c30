/*
 * Sets a referenced UI image's color to blue or back to white, and quits the running application.
 */
using UnityEngine;
using UnityEngine.UI;

public class Botao : MonoBehaviour
{
    public Image botao;

    public void MudarCor() {
        botao.GetComponent<Image>().color = Color.blue;
    }
    public void VoltarCor() {
        botao.GetComponent<Image>().color = Color.white;
    }
    public void Sair() {
        Application.Quit();
    }
}
