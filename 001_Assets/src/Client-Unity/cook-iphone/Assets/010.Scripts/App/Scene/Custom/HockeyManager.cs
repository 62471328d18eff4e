/*
 * Holds two GameObject references and keeps this object alive across scene loads.
 */
using UnityEngine;

public class HockeyManager : MonoBehaviour
{
	public GameObject m_HockeyKOR;
	public GameObject m_HockeyJPN;

	void Awake()
	{
		DontDestroyOnLoad(this);
	}
}
