/*
 * Before culling, sets the camera's far clip to 3 during full-scene renders and to 50 otherwise;
 * after rendering it always restores 50.
 */
using UnityEngine;

class MainCameraAttach : MonoBehaviour
{
    public void OnPreCull()
    {
        if (RenderManager.GetFullSceneRender())
        {
            camera.farClipPlane = 3.0f;
        }
        else
        {
            camera.farClipPlane = 50.0f;
        }
    }

    public void OnPostRender() 
    {
        camera.farClipPlane = 50.0f;
    }
    
}
