/*
 * Base for equipment items, holding one in-use flag that Equipar and Desequipar set to true and
 * false.
 */
using UnityEngine;

public class Consumiveis : MonoBehaviour
{
	bool emUso;

	public void Equipar()
	{
		this.emUso = true;
	}
	public void Desequipar()
	{
		this.emUso = false;
	}
	public bool GetEmUso()
	{
		return this.emUso;
	}
	public void SetEmUso(bool emUso)
	{
		this.emUso = emUso;
	}
}
