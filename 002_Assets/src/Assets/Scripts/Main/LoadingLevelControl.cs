using UnityEngine;
using System;

/// <summary>
/// Loading control: a scene change goes first to the scene "LoadingLevel", then to the scene asked for.
/// Kept across scenes.
/// </summary>
public class LoadingLevelControl : MonoBehaviour
{
    public enum SCENE_LOAD_STATE
    {
        Idle = 0,           //no loading
        InitLoad,           //loading started, waiting for the scene to go to
        LoadingLevel,       //going to the scene "LoadingLevel"
        LoadTarget,         //going from "LoadingLevel" to the scene asked for
    }

    public const SCENE_LOAD_STATE STATE_IDLE = SCENE_LOAD_STATE.Idle;
    private const string LOADING_LEVEL = "LoadingLevel";

    public static LoadingLevelControl instance;

    public SCENE_LOAD_STATE Load_State = STATE_IDLE;
    private string mTargetLevel = string.Empty;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Starts the loading (the loading screen); the scene comes with LoadLevel.
    /// </summary>
    public void StartToLoading()
    {
        if (Load_State == STATE_IDLE)
        {
            Load_State = SCENE_LOAD_STATE.InitLoad;
        }
    }

    /// <summary>
    /// Loads the scene "LoadingLevel", then the scene asked for.
    /// </summary>
    public void LoadLevel(string levelName)
    {
        mTargetLevel = levelName;
        Load_State = SCENE_LOAD_STATE.LoadingLevel;
        Application.LoadLevel(LOADING_LEVEL);
    }

    void OnLevelWasLoaded(int level)
    {
        if (Load_State == SCENE_LOAD_STATE.LoadTarget && Application.loadedLevelName == mTargetLevel)
        {
            Load_State = STATE_IDLE;
        }
    }

    void Update()
    {
        //a frame in "LoadingLevel", then the scene asked for
        if (Load_State == SCENE_LOAD_STATE.LoadingLevel && Application.loadedLevelName == LOADING_LEVEL)
        {
            Load_State = SCENE_LOAD_STATE.LoadTarget;
            Application.LoadLevel(mTargetLevel);
        }
    }
}
