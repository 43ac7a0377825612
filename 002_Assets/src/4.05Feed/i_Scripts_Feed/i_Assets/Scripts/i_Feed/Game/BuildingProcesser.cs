/*
 * Highlights the building while the pointer is over it and switches to the scene named by
 * sceneName when the left button is both pressed and released over it. Start records each
 * material's original colour so Update can restore it once the pointer leaves, and
 * ishitBuildingDown carries the press from one frame to the release in a later frame.
 */
using UnityEngine;

public class BuildingProcesser : MonoBehaviour
{
    public string sceneName;

    private Renderer mainRenderer;
    private Color[] defaultColors;

    private bool ishitBuildingDown;

    void Start()
    {
        ishitBuildingDown = false;
        mainRenderer = GetComponentInChildren<Renderer>();
        defaultColors = new Color[mainRenderer.materials.Length];
        for (int i = 0; i < mainRenderer.materials.Length; i++)
        {
            Material m = mainRenderer.materials[i];
            // Materials without a _Color property keep a default entry here; Update never reads
            // that entry because it applies the same check.
            if (m.HasProperty("_Color"))
            {
                defaultColors[i] = m.color;
            }
        }
    }

    void Update()
    {
        if (isRayColBuilding())
        {
            foreach (var m in mainRenderer.materials)
            {
                if (m.HasProperty("_Color"))
                {
                    m.color = Color.white;
                }
            }
            // A press over the building only arms the flag, so the scene changes on release, not
            // on press.
            if (Input.GetMouseButtonDown(0))
            {
                ishitBuildingDown = true;
            }
            if (ishitBuildingDown && Input.GetMouseButtonUp(0))
            {
                ishitBuildingDown = false;
                ChangeScene(sceneName);
                // Returning skips the release check below, which is harmless because the flag was
                // cleared just above.
                return;
            }
        }
        else
        {
            for (int i = 0; i < mainRenderer.materials.Length; i++)
            {
                Material m = mainRenderer.materials[i];
                if (m.HasProperty("_Color"))
                {
                    m.color = defaultColors[i];
                }
            }
        }
        // Any release clears the flag, so pressing on the building, dragging off and releasing
        // elsewhere does not trigger a later change.
        if (Input.GetMouseButtonUp(0))
        {
            ishitBuildingDown = false;
        }
    }

    public bool isRayColBuilding()
    {
        // While the pointer is over UI the building counts as not hovered, so both the tint and
        // the click are suppressed.
        if (UIManager.instance.DidAnyPointerHitUI()) return false;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // RaycastAll within 1000 units returns every hit, so colliders in front of the building do
        // not hide it; only a hit whose transform is this object itself counts.
        foreach (RaycastHit hit in Physics.RaycastAll(ray, 1000f))
        {
            if (hit.transform == gameObject.transform)
            {
                return true;
            }
        }
        return false;
    }

    private void ChangeScene(string name)
    {
        // Matching is case-sensitive; only "park" and "House" change the scene, and any other name
        // does nothing.
        switch (name)
        {
            case "park":
                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEPARK);
                break;
            case "House":
                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
                break;
            case "discgame":
                break;
        }
    }
}
