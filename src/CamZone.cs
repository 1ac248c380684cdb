using UnityEngine;
using UE=UnityEngine;

public class CamZone : MonoBehaviour
{
    
    CameraManager ctrl;
    public Camera cam;
    Camera icam;

    /// <summary>
    /// Each call clones the camera again, disabled with its listener off, until enableCam turns it
    /// on.
    /// </summary>
    public Camera getCamera(){
        if(cam==null){
            cam=CLib.findInTree<Camera>(gameObject);
            if(cam==null){
                UE.Debug.Log("cam area with no cam");
            }
        }
        if(cam!=null){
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
