/*
 * Grants coin packs by adding 15000, 45000, 100000 or 200000 to the shared coin stat at
 * LoopdaLoopStats index 1. Each grant plays a sound and pushes the save to the cloud. Awake
 * publishes the instance through the static Instance property.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class CsIAP : MonoBehaviour {

	public int coins;

	public AudioClip buyCoin;



	public static CsIAP Instance {
		get;
		set;
	}

	void Awake()
	{
		Instance = this;
	}
	// Use this for initialization
	void Start () {
	
		// Read from a separate "Coins" key, not the shared coin stat that the packs add to.
		coins = PlayerPrefs.GetInt("Coins");

	}

	public void AddPackCoinOne()
	{
		CsSaveManager.Instance.LoopdaLoopStats [1] += 15000;
		CsAudioManager.instance.RandomiseUIAudio (buyCoin);	
		CsSaveManager.Instance.SaveCloud();
	}

	public void AddPackCoinTwo()
	{

		CsSaveManager.Instance.LoopdaLoopStats [1] += 45000;
		CsAudioManager.instance.RandomiseUIAudio (buyCoin);	
		CsSaveManager.Instance.SaveCloud();
	}

	public void AddPackCoinThree()
	{

		CsSaveManager.Instance.LoopdaLoopStats [1] += 100000;
		CsAudioManager.instance.RandomiseUIAudio (buyCoin);	
		CsSaveManager.Instance.SaveCloud();
	}

	public void AddPackCoinFour()
	{

		CsSaveManager.Instance.LoopdaLoopStats [1] += 200000;
		CsAudioManager.instance.RandomiseUIAudio (buyCoin);			
		CsSaveManager.Instance.SaveCloud();
	}

}
