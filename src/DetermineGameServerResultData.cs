/*
 * A serializable data holder carrying one appid string, with the unused-variable and unused-field
 * warnings silenced around it.
 */
using System;

#pragma warning disable 219,414
[System.Serializable]
public class DetermineGameServerResultData
{
	public string appid;
}
#pragma warning restore 219,414
