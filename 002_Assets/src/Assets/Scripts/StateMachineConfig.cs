/*
 * Builds a template StateMachine from a per-scene XML state file and uses it to set up other
 * machines. Reset picks a Resources path from newGameMain.instance.curScene, loads that TextAsset
 * and feeds its text to LoadStatesXML. Create then delegates to the template, so Reset must run
 * before any Create.
 */
using UnityEngine;
using System.Collections;


public static class StateMachineConfig
{
	
	public static StateMachine templemachine ;//状态机配置类
	public  static  TextAsset stateFile;
	private  static  ArrayList mAnims = new ArrayList();

	public static void Reset()
	{
		templemachine=null;
		// Each Reset builds a fresh template, so states loaded for the previous scene do not carry
		// over.
		templemachine = new StateMachine ();

		string name = null;
		
		switch (newGameMain.instance.curScene)
		{
		case newGameMain.GameScene._GAMEHOUSE:
			name =	"DogConfigs/StateHouse";
			break;
		case newGameMain.GameScene._FRIENDSHOUSE:
			name =	"DogConfigs/StateFriend";
			break;
		case newGameMain.GameScene._GAMEBACKYARD:
			name =	"DogConfigs/StateBackYard";
			break;
        // The player's own backyard and a friend's backyard share one state file.
        case newGameMain.GameScene._FRIENDSBACKYARD:
            name = "DogConfigs/StateBackYard";
            break;
		case newGameMain.GameScene._GAMEKENNEL:
			name =	"DogConfigs/StateKennel";
			break;
		case newGameMain.GameScene._GAMEPARK:
			name =	"DogConfigs/StatePark";
			break;
		case newGameMain.GameScene._GAMESTREET:
			name =	"DogConfigs/StateStreet";
			break;
		case newGameMain.GameScene._GAMEBATHROOM:
			name =	"DogConfigs/StateBathroom";
			break;
		case newGameMain.GameScene._GAMECONTEST:
			name =	"DogConfigs/StateContest";
			break;
        case newGameMain.GameScene._GAMENURSERY:
            name = "DogConfigs/StateBabyHouse";
            break;
		}
        // The path is relative to a Resources folder and has no file extension, as Resources.Load
        // expects.
        stateFile = (TextAsset)Resources.Load(name);
		templemachine.LoadStatesXML(stateFile.text);
	}
	
	public static  void Create(StateMachine  machine , GameObject  owner)
	{
		// templemachine starts null, so calling this before Reset throws NullReferenceException.
		templemachine.Create (machine , owner);
	}
}
