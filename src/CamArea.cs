/*
 * Hands camera control to this area's camera when a collider inside the trigger comes close to its
 * centre. Start caches the camera, the manager and a squared threshold. OnTriggerStay switches
 * cameras once, and any new trigger entry re-arms it.
 */
using UnityEngine;
using UE=UnityEngine;

public class CamArea : MonoBehaviour
{
    
    CameraManager ctrl;
    float colradio;
    float colradio_enter;
    public Camera cam;
    bool activated;

    public Camera getCamera(){
        if(cam==null){
            cam=this.GetComponentInChildren<Camera>();
            if(cam==null){
                UE.Debug.Log("cam area with no cam");
            }
        }
        return cam;
    }
    
    void  Start (){
        getCamera();
        ctrl=CameraManager.obj();
        SphereCollider sphere=this.GetComponent<SphereCollider>();
        if(sphere){
            colradio=sphere.radius;
            // Squared radius times 0.75, so it compares with sqrMagnitude without a square root;
            // radius 4 gives 12, about 3.46 units. With no sphere it stays 0 and the switch never
            // fires.
            colradio_enter=colradio * colradio*0.75f;
        }
    }
    
    void  OnTriggerStay (Collider col){
        if(!activated){
            Vector3 dis=this.transform.position - col.transform.position;
            if(dis.sqrMagnitude<colradio_enter){
                ctrl.enableCam(cam);
                activated=true;
            }
        }
    }
    void  OnTriggerEnter (){
        activated=false;
    }
}
