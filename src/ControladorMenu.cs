/*
 * Handles the menu buttons: quitting, switching between the start and scene panels, and starting
 * the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControladorMenu : MonoBehaviour
{
    Vector2 hotSpot = Vector2.zero;
    public Texture2D cursor;
    CursorMode cursorMode = CursorMode.Auto;
    public GameObject botaoJogar;
    public GameObject inicio;
    public GameObject cenas;
    public GameObject carregando;
    public GameObject layout;

    public void Sair() {
        Application.Quit();
    }
    /// <summary>
    /// Shows the loading panel and hides the layout, then unloads the menu scene and loads the
    /// tutorial scene, both asynchronously.
    /// </summary>
    public void Jogar() {
        carregando.SetActive(true);
        layout.SetActive(false);
        SceneManager.UnloadSceneAsync("Inicio");
        SceneManager.LoadSceneAsync("Tutorial");
    }
    public void MostrarInicio() {
        cenas.SetActive(false);
        inicio.SetActive(true);
    }
    public void MostrarCenas() {
        inicio.SetActive(false);
        cenas.SetActive(true);
    }
}
