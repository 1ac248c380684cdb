/*
 * Copies the scale, position and rotation of one randomly chosen transform onto this object at
 * start, then eases the current camera's field of view toward 44 over about one second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Curva : MonoBehaviour
{
    public Transform[] transforms;
    private Camera cam;
    float desired_fov = 44;
    // Use this for initialization
    void Start()
    {
        // pick a transform
        Transform t = transforms[Random.Range(0, transforms.Length)];
        transform.localScale = t.localScale;
        transform.localPosition = t.localPosition;
        transform.localRotation = t.localRotation;

        cam = CameraManager.obj().current;

        StartCoroutine(fovout());
        
        
        
    }

    IEnumerator fovout()
    {


        float start = Time.realtimeSinceStartup;
        float start_fov = cam.fieldOfView;
        float elapsed = 0;
        while (elapsed < 1.0f)
        {
            cam.fieldOfView = iTween.easeInOutQuad(start_fov, desired_fov, elapsed);
            // Real time is used, so the zoom still advances when Time.timeScale is zero. Elapsed
            // is updated after the assignment, so the first frame applies 0 and the last applied
            // value can fall just short of 44.
            elapsed = Time.realtimeSinceStartup - start;
            yield return true;
        }
    }

}
