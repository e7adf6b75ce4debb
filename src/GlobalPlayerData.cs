/*
 * Static fields holding a player prefab and a HUD portrait; being static, they keep their values
 * across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class GlobalPlayerData
{
	public static GameObject Player1Prefab;
	public static Sprite PlayerHUDPortrait;
}
