/*
 * Tracks a pipette tip's liquid and contamination: extracting records the liquid type, injecting
 * empties the tip, and DesativarPonteira clears everything for reuse.
 */
using System;
using UnityEngine;



public class Ponteira : Consumiveis 
{
	bool foiUtilizada;
	bool estaComConteudo;
	string tipoConteudo;
	bool estaContaminada;
	string tipoConteudoAntigo;

	public void instanciar()
	{
		this.foiUtilizada = false;
		this.estaComConteudo = false;
		this.SetEmUso (true);
		this.tipoConteudoAntigo = string.Empty;
	}
	public void Extrair(string tipoConteudo)
	{
		// The first extraction only marks the tip as used. A later one whose type differs from the
		// previous extraction marks it contaminated, e.g. "sangue" then "liquidoAzul"; repeating
		// the same type does not, and the flag stays set until DesativarPonteira.
		if (this.foiUtilizada == false) 
		{
			this.foiUtilizada = true;
			this.estaComConteudo = true;
			this.tipoConteudo = tipoConteudo;
		}
		else 
		{
			if (this.tipoConteudoAntigo != tipoConteudo) 
			{
				this.estaContaminada = true;
			}
			this.estaComConteudo = true;
			this.tipoConteudo = tipoConteudo;
		}
		this.tipoConteudoAntigo = tipoConteudo;
	}
	public bool Injetar()
	{
        
        // Returns false when the tip is empty; emptying keeps foiUtilizada, so the next extraction
        // is still compared with tipoConteudoAntigo.
        if (this.estaComConteudo)
        {

			this.estaComConteudo = false;
            this.tipoConteudo = string.Empty;
			return true;
		}
		else 
		{
			return false;
		}

	}
	public bool GetEstaContaminada()
	{
		return this.estaContaminada;
	}
	public bool GetAtivo()
	{
		return this.GetEmUso ();
	}
	public bool GetTemLiquido()
	{
		return this.estaComConteudo;
	}
	public String GetTipoConteudo()
	{
		return this.tipoConteudo;
	}
	public Ponteira GetPonteira()
	{
		return this;
	}
	public void SetTipoLiquido(string tipoConteudo)
	{
		this.tipoConteudo = tipoConteudo;
	}
	public bool GetFoiUtilizada()
	{
		return this.foiUtilizada;
	}
	public void DesativarPonteira()
	{
		this.foiUtilizada = false;
		this.estaComConteudo = false;
		this.estaContaminada = false;
		this.tipoConteudoAntigo = string.Empty;
        this.tipoConteudo = string.Empty;
	}
}
