/*
 * Unity ScriptableObject asset holding one stage's setup: id, name, parameter strings, monster
 * groups, traps, scene items, difficulty multipliers and named integer values.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKGuanQiaConfig:ScriptableObject
{
    public int ID = 0;
    public string Name = null;
	public List<string> BackParams = new List<string> ();
	public List<MonsterQunConfig> MonsterQuns = new List<MonsterQunConfig> ();
	public List<TrapConfig> Traps = new List<TrapConfig> ();
	public List<SceneItemConfig> SceneItems = new List<SceneItemConfig> ();
	public Difficulty Difficulty = new Difficulty ();
	public List<GuanQiaValue> GuanQiaValues = new List<GuanQiaValue> ();
}
