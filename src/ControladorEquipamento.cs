/*
 * Lets the player put the held microtubes into the thermoblock, or take them back, with E while
 * the block is targeted within 1.5 units of the camera. Placing needs an empty, idle block and
 * microtubes in hand. Taking needs a filled, idle block and empty hands. Update does nothing until
 * Inicializar has set the thermoblock controller and the player.
 */
using UnityEngine;

public class ControladorEquipamento : MonoBehaviour
{
    PersonagemTutorial personagem;
    ControladorTermoblocoT cTermobloco;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (cTermobloco != null && personagem != null && cTermobloco.verificarInteracao() && Vector3.Distance(Camera.main.transform.position, cTermobloco.GetTermobloco().transform.position) <= 1.5) {
            if (!cTermobloco.GetTemMicrotubos() && personagem.GetObjetoEquipado() == "microtubo" && !GetUtilizacaoTermobloco()) {
                if (Input.GetKeyUp(KeyCode.E)) {
                    personagem.Desequipar();
                    cTermobloco.ColocarMicrotubos();
                }
            }
            else if(cTermobloco.GetTemMicrotubos() && personagem.GetObjetoEquipado() == "" && !cTermobloco.verificarUtilizacao()) {
                if (Input.GetKeyUp(KeyCode.E)) {
                    personagem.Equipar("microtubo");
                    cTermobloco.RetirarMicrotubos();
                }
            }
        }
    }
    public void Inicializar(ControladorTermoblocoT cPortaMicrotubo) {
        cTermobloco = cPortaMicrotubo;
        personagem = GameObject.FindGameObjectWithTag("Player").GetComponent<PersonagemTutorial>();
    }
    /// <summary>
    /// Same target and distance test as Update, without the key or item checks; the mission uses it
    /// to see the player reach the block.
    /// </summary>
    public bool GetAlvoTermobloco() {
        return cTermobloco.verificarInteracao() && Vector3.Distance(Camera.main.transform.position, cTermobloco.GetTermobloco().transform.position) <= 1.5;
    }
    public bool GetTemMicrotuboNoTermobloco() {
        return cTermobloco.GetTemMicrotubos();
    }
    public bool GetUtilizacaoTermobloco() {
        return cTermobloco.verificarUtilizacao();
    }
}
