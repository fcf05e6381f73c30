using UnityEngine;
using UnityEngine.UI;
/***
 * Classe para controlar todos os objetos do tipo Solução.
 * 
 * Critérios extra:
 *      Propriedade: Adição acidental
 *      
 * O usuário deverá descrtar a solução quando injetar soluções diferentes na mesma solução!
 */
public class ControladorSolucao : MonoBehaviour
{  
    public Interfaces interfaces;
    private InterfaceInformacao interfaceInfo;
    public GameObject[] objetoSolucao;
    public Solucao[] solucao;
    private bool podeExtrair;
    private bool podeInjetar;
    public string liquidoInjecao;
    public int indexManipulacao;

    private void Update()
    {
        // Target checks run before the queued actions; each action then clears its flag and the
        // stored index.
        VerificarEhAlvo();
        if (podeInjetar)
        {
            Injetar();
            this.podeInjetar = false;
            this.indexManipulacao = -1;
        }
        if (podeExtrair)
        {
            Extrair();
            this.podeExtrair = false;
            this.indexManipulacao = -1;
        }
    }

    /***
     * Verificar se há algum objeto do tipo solução alvo da mira. 
     */
    public void VerificarEhAlvo()
    {
        bool controlador = false;
        for (int i = 0; i < solucao.Length; i++)
        {
            // A reagent counts when aimed at or touched by the tip, but only within 1.5 units; the
            // break keeps the first match.
            if (objetoSolucao[i].GetComponent<trigger>().getAlvo() || objetoSolucao[i].GetComponent<trigger>().getColisor() == "ponteira" )
            {
                if (Vector3.Distance(objetoSolucao[i].transform.position, Camera.main.transform.position) <= 1.5)
                {
                    if (Input.GetKeyUp(KeyCode.I))
                    {
                        interfaceInfo.InterfaceInfo(solucao[i].GetNomeSolucao());
                    }
                    controlador = true;
                    if (solucao[i].GetNomeSolucao().Equals("solucao0"))
                    {
                        interfaces.AtivarInterfaceSolucao("SolucaoLiseCelular");
                    }
                    else if (solucao[i].GetNomeSolucao().Equals("solucao1"))
                    {
                        interfaces.AtivarInterfaceSolucao("SolucaoPrecipitacao");
                    }
                    else if (solucao[i].GetNomeSolucao().Equals("solucao2"))
                    {
                        interfaces.AtivarInterfaceSolucao("SolucaoLiseProteica");
                    }
                    else if (solucao[i].GetNomeSolucao().Equals("solucao3"))
                    {
                        interfaces.AtivarInterfaceSolucao("SolucaoRNAse");
                    }
                    else if (solucao[i].GetNomeSolucao().Equals("solucao4"))
                    {
                        interfaces.AtivarInterfaceSolucao("SolucaoIsopropanol");
                    }
                    else if (solucao[i].GetNomeSolucao().Equals("solucao5"))
                    {
                        interfaces.AtivarInterfaceSolucao("SolucaoEthanol");
                    }
                    else if (solucao[i].GetNomeSolucao().Equals("solucao6"))
                    {
                        interfaces.AtivarInterfaceSolucao("SolucaoReidratacaoDNA");
                    }
                    break;
                }
            }
        }
        if (!controlador)
        {
            interfaces.DesativarInterfaceSolucao();
        }
    }
    
    /***
     * Função para inicializar a classe.
     * 
     * Precondições: Objeto válido.
     * 
     * @parametro objetoSolucao um array de GameObjects.
     */
    public void Inicializar(GameObject[] objetoSolucao)
    {
        interfaceInfo = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<InterfaceInformacao>();
        interfaces = GameObject.FindGameObjectWithTag("UIControlador").GetComponent<Interfaces>();
        this.objetoSolucao = objetoSolucao;
        this.solucao = new Solucao[objetoSolucao.Length];
        for (int i=0; i<this.objetoSolucao.Length; i++)
        {
            this.solucao[i] = this.objetoSolucao[i].AddComponent<Solucao>();
            this.objetoSolucao[i].AddComponent<trigger>();
        }
        this.podeExtrair = false;
        this.podeInjetar = false;
    }

    /***
     * Função para verificar se é possível extrair solução,
     * A extração leva em conta se há alvo, se possui solução
     * e se a pipeta possui ponteira.
     * 
     * @retorno true caso seja possível extrair solução.
     */
    public bool VerificarExtracao()
    {
        for (int i = 0; i < solucao.Length; i++)
        {
            // Drawing needs tip contact and content above 0; filling needs content below 65.
            if (objetoSolucao[i].GetComponent<trigger>().getColisor() == "ponteira"
                && solucao[i].GetConteudo() > 0)
            {
                indexManipulacao = i;
                return true;
            }
        }
        indexManipulacao = -1;
        return false;
    }

    /***
     * Função para verificar se é possível injetar solução,
     * A injeção leva em conta se há alvo, se a capacidade está cheia
     * e se a pipeta possui ponteira.
     * 
     * @retorno true caso seja possível injetar solução.
     */
    public bool VerificarInjecao()
    {
        for (int i = 0; i < solucao.Length; i++)
        {
            if (objetoSolucao[i].GetComponent<trigger>().getColisor() == "ponteira"
                && solucao[i].GetConteudo() < 65)
            {
                indexManipulacao = i;
                return true;
            }
        }
        indexManipulacao = -1;
        return false;
    }
    /***
     * Função para solicitar extração na solução.
     */
    public void Extrair()
    {
        solucao[indexManipulacao].Extrair();
    }
    /***
     * Função para solicitar injeção na solução.
     */
    public void Injetar()
    {
        // Any liquid whose name differs from the reagent's name marks the reagent contaminated
        // before the liquid is added.
        if(GetNomeSolucao(indexManipulacao) != liquidoInjecao)
        {
            solucao[indexManipulacao].SetEstaContaminado(true);
        }
        solucao[indexManipulacao].Injetar();
    }

    public string GetNomeSolucao(int index)
    {
        return solucao[index].GetNomeSolucao();
    }

    public void SetPodeInjetar(bool podeInjetar)
    {
        this.podeInjetar = podeInjetar;
    }

    public void SetPodeExtrair(bool podeExtrair)
    {
        this.podeExtrair = podeExtrair;
    }

    public void SetLiquidoInjecao(string liquidoInjecao)
    {
        // Drops the first 7 characters of the given name, so it must be at least 7 characters long
        // or Substring throws.
        this.liquidoInjecao = liquidoInjecao.Substring(7);
    }

    /***
     * Verifica se há algum solução contaminada.
     * 
     * @retornão O indice da solução contaminada, caso exista, -1 caso contrário.
     */
    public int VerificarContaminacao()
    {
        // Returns only the first contaminated reagent.
        for(int i=0; i<solucao.Length; i++)
        {
            
            if(solucao[i].GetEstaContaminado())
            {
                return i;
            }
        }
        return -1;
    }

    public bool GetEstaContaminado(int index)
    {
        return this.solucao[index].GetEstaContaminado();
    }
}
