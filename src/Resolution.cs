/*
 * Switches display modes at runtime: F11 toggles fullscreen, and R steps through a fixed list of
 * three resolutions, keeping the current fullscreen state.
 */
using System.Collections.Generic;
using UnityEngine;

public class Resolution : MonoBehaviour
{
    [System.Serializable]
    private struct ResolutionNumber
    {
        public int width;
        public int height;
    }

    private List<ResolutionNumber> resolutions = new List<ResolutionNumber>
    {
         new ResolutionNumber { width = 1920, height = 1080 }, // 91%
         new ResolutionNumber { width = 1280, height = 960 }, // 71%
         new ResolutionNumber { width = 2560, height = 1440 }//125%
    };

    private int currentResolutionIndex;

    private void Update()
    {
        // F11切换全屏
        if (Input.GetKeyDown(KeyCode.F11))
            Screen.fullScreen = !Screen.fullScreen;

        // R键切换分辨率
        if (Input.GetKeyDown(KeyCode.R))
        {
            // The index starts at 0, so the first R press applies 1280x960, then 2560x1440, then
            // wraps back to 1920x1080.
            currentResolutionIndex = (currentResolutionIndex + 1) % resolutions.Count;
            var res = resolutions[currentResolutionIndex];
            Screen.SetResolution(res.width, res.height, Screen.fullScreen);
        }
    }
}
