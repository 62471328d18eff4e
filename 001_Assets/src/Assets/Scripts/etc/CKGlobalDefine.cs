/*
 * Holds one alarm entry: its alarm type and a string payload.
 */
using UnityEngine;
using Cook2Network;

public class AlramInfo
{
	public AlramType m_AlramType;
	public string	 m_Data;
}
