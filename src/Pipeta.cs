/*
 * Wraps a Ponteira, forwards liquid actions and queries to it, and tracks whether a tip is
 * attached. InstanciarPonteira must be called before the forwarding methods, since they all use
 * objPonteira.
 */
using UnityEngine;



public class Pipeta : Consumiveis 
{
	Ponteira objPonteira;
	bool estaComPonteira = true;

	public void InstanciarPonteira(Ponteira ponteira)
	{
		this.objPonteira = ponteira;
		this.objPonteira.instanciar ();
	}
	public Ponteira GetPonteira()
	{
		return this.objPonteira;
	}
	public void DesequiparPipeta()
	{
		this.Desequipar ();
	}
	public void InjetarLiquido()
	{
		// The success result from Ponteira.Injetar is dropped here.
		this.objPonteira.Injetar ();
	}
	public void ExtrairLiquido(string tipoConteudo)
	{
		this.objPonteira.Extrair (tipoConteudo);
	}
	public bool GetTemLiquido()
	{
		return this.objPonteira.GetTemLiquido ();
	}
	public string GetTipoConteudo()
	{
		return this.objPonteira.GetTipoConteudo ();
	}
	public bool GetFoiUtilizada()
	{
		return this.objPonteira.GetFoiUtilizada ();
	}
	public bool GetEstaContaminada()
	{
		return this.objPonteira.GetEstaContaminada ();
	}
	public void EjetarPonteira()
	{
		// Ejecting resets the tip's state only while a tip is attached; AcoplarPonteira just sets
		// the flag back without touching the tip.
		if (this.estaComPonteira == true) 
		{
			this.objPonteira.DesativarPonteira ();
			this.estaComPonteira = false;
		}
	}
	public void AcoplarPonteira()
	{
		if (this.estaComPonteira == false) 
		{
			this.estaComPonteira = true;
		}
	}
	public bool GetEstaComPonteira()
	{
		return this.estaComPonteira;
	}
}
