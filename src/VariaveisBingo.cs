/*
 * Static fields carry values between scenes: BonusMain reads Aposta and volume, and on exit writes
 * BonusGanho, inBonus and ExitBonus.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[Serializable]
public class VariaveisBingo : MonoBehaviour
{
 	[NonSerialized] static public float Aposta;
	 	[NonSerialized] static public float BonusGanho;
	 	[NonSerialized] static public bool ligalinha1;
	 	[NonSerialized] static public bool ligalinha2;
	 	[NonSerialized] static public bool inBonus;
		[NonSerialized] static public bool ExitBonus;
		[NonSerialized] static public float volume;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
}
