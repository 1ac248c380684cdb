using UnityEngine;
using UE=UnityEngine;

public class CamZone : MonoBehaviour
{
    
    CameraManager ctrl;
    public Camera cam;
    Camera icam;

    /// <summary>
    /// The first call clones the camera, disabled with its listener off, until enableCam turns it
    /// on; later calls reuse the clone.
    /// </summary>
    public Camera getCamera(){
        if(cam==null){
            cam=CLib.findInTree<Camera>(gameObject);
            if(cam==null){
                UE.Debug.Log("cam area with no cam");
            }
        }
        if(cam!=null && icam==null){
            icam=(Camera)Camera.Instantiate(cam);
            icam.enabled=false;
            CLib.GetAddComponent<AudioListener>(icam.gameObject).enabled=false;
        }

        return icam;
    }
    
    void  OnTriggerEnter (){
        CameraManager.obj().enableCam(getCamera());
    }
}
