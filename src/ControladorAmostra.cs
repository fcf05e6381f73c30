/*
 * Connects a sample object to the UI and to its liquid visuals. Inicializar must run first: it
 * looks up the UI components on the object tagged UIControlador, orders the three liquid objects
 * and adds Amostra and trigger components to the sample. Each frame Update refreshes the sample
 * panel, then carries out any extraction or injection requested through SetPodeExtrair or
 * SetPodeInjetar, after which controlarTextura shows the liquid object for the new volume.
 */
using UnityEngine;

public class ControladorAmostra : MonoBehaviour
{
    public GameObject objAmostra;
    public GameObject[] liquidoAmostra;

    private Amostra amostra;
    private bool podeExtrair;
    private bool podeInjetar;
    private BancoTexturas bancoTexturas;
    private Interfaces interfaces;
    private InterfaceInformacao interfaceInfo;
    
    void Update()
    {
        this.ControlarInterface();
        // Each request runs once and its flag is cleared, so setting it true yields exactly one
        // step on the next frame; extraction runs before injection when both are pending.
        if(podeExtrair)
        {
            this.Extrair();
            podeExtrair = false;
        }
        if(podeInjetar)
        {
            this.Injetar();
            podeInjetar = false;
        }
    }
    public void ControlarInterface()
    {
        if (this.objAmostra.GetComponent<trigger>().getAlvo())
        {
            if (Input.GetKeyUp(KeyCode.I))
            {
                this.interfaceInfo.InterfaceInfo("amostra");
            }
            this.interfaces.AtivarAmostra();
        }
        else
        {
            this.interfaces.DesativarAmostra();
        }
    }
    public bool VerificarExtracao()
    {
        // Allowed only when the collider name is "ponteira" and the sample still has at least one
        // unit; injection below needs the same name and a volume under 5.
        if (objAmostra.GetComponent<trigger>().getColisor() == "ponteira" && this.amostra.VerificarExtracao())
        {
            return true;
        }
        return false;
    }
    public bool VerificarInjecao()
    {
        if (objAmostra.GetComponent<trigger>().getColisor() == "ponteira" && this.amostra.VerificarInjecao())
        {
            return true;
        }
        return false;
    }
    public void Extrair()
    {
        // No check happens here; VerificarExtracao and VerificarInjecao are the separate tests.
        this.amostra.Extrair();
        this.controlarTextura();
    }
    public void Injetar()
    {
        this.amostra.Injetar();
        this.controlarTextura();
    }
    private void controlarTextura()
    {
        // Volume 5 shows slot 0, 4 shows slot 1, and 3 or less shows slot 2; any volume above 5
        // changes nothing.
        if(this.amostra.GetVolumeDisponivel() == 5)
        {
            this.liquidoAmostra[0].SetActive(true);
            this.liquidoAmostra[1].SetActive(false);
            this.liquidoAmostra[2].SetActive(false);
        }
        else if(this.amostra.GetVolumeDisponivel() == 4)
        {
            this.liquidoAmostra[0].SetActive(false);
            this.liquidoAmostra[1].SetActive(true);
            this.liquidoAmostra[2].SetActive(false);
        }
        else if (this.amostra.GetVolumeDisponivel() <= 3)
        {
            this.liquidoAmostra[0].SetActive(false);
            this.liquidoAmostra[1].SetActive(false);
            this.liquidoAmostra[2].SetActive(true);
        }
    }
    public void Inicializar(GameObject objAmostra, BancoTexturas bancoTexturas, GameObject liquido3, GameObject liquido4, GameObject liquido5)
    {
        this.interfaceInfo = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<InterfaceInformacao>();
        this.interfaces = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<Interfaces>();
        this.liquidoAmostra = new GameObject[3];
        this.liquidoAmostra[0] = liquido3;
        this.liquidoAmostra[1] = liquido4;
        this.liquidoAmostra[2] = liquido5;
        // After sorting, the slots follow the name comparison rather than the order of the
        // arguments.
        Ordenar(this.liquidoAmostra);
        this.objAmostra = objAmostra;
        this.amostra = this.objAmostra.AddComponent<Amostra>();
        this.objAmostra.AddComponent<trigger>();
        this.bancoTexturas = bancoTexturas;
    }
    public void SetPodeExtrair(bool podeExtrair)
    {
        this.podeExtrair = podeExtrair;
    }
    public void SetPodeInjetar(bool podeInjetar)
    {
        this.podeInjetar = podeInjetar;
    }
    private void Ordenar(GameObject[] objeto)
    {
        for (int i = 0; i < objeto.Length; i++)
        {
            for (int j = 0; j < objeto.Length; j++)
            {
                // For every i, all j are scanned and the pair is swapped when the name at i
                // compares below the name at j.
                if (string.Compare(objeto[i].name, objeto[j].name) == -1)
                {
                    GameObject temp = objeto[i];
                    objeto[i] = objeto[j];
                    objeto[j] = temp;
                }
            }
        }
    }
}
