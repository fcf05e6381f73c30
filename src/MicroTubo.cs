/*
 * Models a microtube that holds up to five entries and keeps a log of every step done to it.
 * Inicializar must be called before use, since it creates the content array and the lists. Injetar
 * and Extrair push and pop entries like a stack and append a step name to sequenciaTotal through
 * AddSequencia. GetLiquidoDominante reduces the contents to one liquid name, and the ToString
 * helpers join entries with a trailing slash.
 */
using UnityEngine;
using System.Collections;
using System;



public class MicroTubo : Consumiveis
{
	int etiqueta;
	string nomeEtiqueta;
	int capacidade;
	bool estaEquipada;
	string[] conteudo;
	int indiceConteudo;
    public System.Collections.ArrayList sequenciaTotal;
    public System.Collections.ArrayList erros;
    public System.Collections.ArrayList numerosErros;
    int nomeMicrotubo=-1;
    

    public MicroTubo()
    {
    }
    public System.Collections.ArrayList GetNumeroErros()
    {
        return numerosErros;
    }
    public void SetNomeMicrotubo(int nomeMicrotubo)
    {
        this.nomeMicrotubo = nomeMicrotubo;
    }
    public int GetNomeMicrotubo()
    {
        return this.nomeMicrotubo;
    }
	public void SetEtiqueta(int etiqueta)
	{
		this.etiqueta = etiqueta;
	}
	public int GetEtiqueta()
	{
		return this.etiqueta;
	}
	public void SetNomeEtiqueta(String nomeEtiqueta)
	{
		this.nomeEtiqueta = nomeEtiqueta;
	}

	public String GetNomeEtiqueta()
	{
		return this.nomeEtiqueta;
	}
	

    public String SeqToString()
    {
        String ret = string.Empty;
        // Each entry is followed by "/", so ["AddAmostra","Ponteira"] gives
        // "AddAmostra/Ponteira/"; an empty log gives an empty string.
        if (this.sequenciaTotal.Count == 0)
        {
            return ret;
        }
        for (int i = 0; i < this.sequenciaTotal.Count; i++)
        {
            ret += this.sequenciaTotal[i];
            ret += "/";
        }

        return ret;
    }


    public void Inicializar()
    {
        this.erros = new System.Collections.ArrayList();
        sequenciaTotal = new System.Collections.ArrayList();
        numerosErros = new System.Collections.ArrayList();
        this.capacidade = 5;
        this.estaEquipada = false;
        this.indiceConteudo = 0;
        this.conteudo = new string[5];
        this.nomeMicrotubo = -1;
    }
    public void Injetar(string tipoConteudo)
    {
        // indiceConteudo points at the next free slot and capacidade counts free slots, so after
        // two injections they are 2 and 3.
        conteudo[indiceConteudo] = tipoConteudo;
        indiceConteudo++;
        capacidade--;
        // Both "sangue" and "swab" log as "AddAmostra", "liquidoAzul" as "AddSobrenadante", and
        // any other type as "Add" plus the type, e.g. "tubo" gives "Addtubo".
        if (tipoConteudo == "sangue")
        {
            AddSequencia("AddAmostra");
        }
        else if (tipoConteudo == "liquidoAzul")
        {
            AddSequencia("AddSobrenadante");
        }
        else if (tipoConteudo == "swab")
        {
            AddSequencia("AddAmostra");
        }
        else
        {
            AddSequencia("Add"+ tipoConteudo);
        }
    }
    public void Extrair()
    {
        // Removes the most recently injected entry and logs "ExtrairSobrenadante", whatever that
        // entry was.
        indiceConteudo--;
        conteudo[indiceConteudo] = null;
        capacidade++;
        AddSequencia("ExtrairSobrenadante");
    }
    public void EquiparMicroTubo()
    {
        this.estaEquipada = true;
    }
    public void DesequiparMicroTubo()
    {
        this.estaEquipada = false;
    }
    public bool GetEstaEquipada()
    {
        return this.estaEquipada;
    }
    public int GetCapacidade()
    {
        return this.capacidade;
    }
    public string GetLiquidoDominante()
    {
        // Counts "sangue" and "tubo" entries against all others among the filled slots. For
        // ["sangue","liquidoAzul","sangue"] the counts are 2 and 1, giving "sangue"; a tie or an
        // empty tube gives "liquidoAzul".
        int tuboCheio = 0;
        int outrosLiquidos = 0;
        for (int i = 0; i < this.indiceConteudo; i++)
        {
            if (this.conteudo[i] == "sangue" || this.conteudo[i] == "tubo")
            {
                tuboCheio++;
            }
            else
            {
                outrosLiquidos++;
            }
        }
        if (tuboCheio > outrosLiquidos)
        {
            return "sangue";
        }
        else if(tuboCheio == 0 || (outrosLiquidos >= tuboCheio && outrosLiquidos != 0))
        {
            return "liquidoAzul";
        }
        else
        {
            return string.Empty;
        }
    }
    public string[] GetConteudo()
    {
        // Returns the live array, including null slots from indiceConteudo onward.
        return this.conteudo;
    }
    /// <summary>
    /// Both branches append, so duplicates are always logged.
    /// </summary>
    public void AddSequencia(string info)
    {
        if (info.Equals("Ponteira"))
        {
            this.sequenciaTotal.Add(info);
        }
        else if (!info.Equals("Ponteira")) 
        {
            this.sequenciaTotal.Add(info);
        }
    }
    public bool PesquisarNaSequencia(string info)
    {
        for (int i = 0; i < this.sequenciaTotal.Count; i++)
        {
            // Equals makes the match exact and case-sensitive, and the first hit returns true.
            if (this.sequenciaTotal[i].Equals(info))
            {
                return true;
            }
        }
        return false;
    }
    public System.Collections.ArrayList GetSequencia()
    {
        // Returns the same list object, so changes made by the caller show up in this tube's log.
        return this.sequenciaTotal;
    }
    public void SetSequencia(System.Collections.ArrayList sequencia)
    {
        this.sequenciaTotal = sequencia;
    }
    public System.Collections.ArrayList GetErros()
    {
        return this.erros;
    }
    public String ConteudoToString()
    {
        String ret = string.Empty;
        if (this.indiceConteudo == 0)
        {
            return ret;
        }
        for (int i = 0; i < this.indiceConteudo; i++)
        {
            ret += this.conteudo[i];
            ret += "/";
        }
        
        return ret;
    }
    public void BurlarSistema(System.Collections.ArrayList sequenciaFake)
    {
        // Replaces the log with the given list object, as SetSequencia does.
        this.sequenciaTotal = sequenciaFake;
    }
    public String ArrayToString(System.Collections.ArrayList lista)
    {
        String ret = string.Empty;
        if(lista.Count == 0)
        {
            return ret;
        }
        for (int i = 0; i < lista.Count; i++)
        {
            // Works like SeqToString on any list, appending "/" after each item.
            ret+=lista[i];
            ret += "/";
        }
        return ret;
    }
}
