/*
 * Moves an object in ballistic hops. startAnim records the starting height as the floor and, after
 * a random delay of up to a second, picks mode 0 or mode 1. Mode 0 hops between spawn points
 * shared through the controller's free list; mode 1 hops in place. Each hop launches upward at 7
 * with a gravity chosen so the object lands when the horizontal travel ends. Update integrates
 * velocity and, on landing at the floor, starts the next hop and plays a sound.
 */
using UnityEngine;
using System.Collections;

public class HiddenAnimado : MonoBehaviour
{
    private HiddenGameController controller;


    public Transform destination;

    float floor;
    /// <summary>
    /// Aim point raised by the offset computed in startAnim.
    /// </summary>
    Vector3 destination_point
    {
        get { return destination.position + offset; }
    }
    int animacion = -1;

    float speed = 4;
    float up_speed = 7; // hack solo para empezar

    Vector3 grav = Vector3.zero;
    Vector3 vel = Vector3.zero;
    Vector3 offset = Vector3.zero;

    public void setController(HiddenGameController controller, Transform spawn_point)
    {
        this.controller = controller;
        this.destination = spawn_point;
        
        


    }

    /// <summary>
    /// Gravity is set so the rise and fall last the travel time: for a distance of 8, t = 8 / 4 =
    /// 2, so the gravity is -7 / 1 = -7, and y returns to its start after 2 seconds.
    /// </summary>
    public void setDestination(Transform g)
    {
        destination = g;


        float distancia = Vector3.Distance(destination_point, transform.position);
        float tiempo = distancia / speed;

        // calcular velocidad inicial y grabedad
        vel = (destination_point - transform.position).normalized * speed;
        vel.y = up_speed;
        
        // distancia = up_speed*t + gravedad*t2/2

        // up_speed = gravedad*t/2
        // gravedad = (2*up_speed)/t;

        grav = new Vector3(0, -(up_speed) / (tiempo / 2), 0);



    }
    IEnumerator runStartAnim()
    {
        yield return new WaitForSeconds(Random.value);
        animacion = Random.Range(0, 2);

        setDestination(destination);
    }

    public void startAnim()
    {
        floor = transform.position.y;
        // Vertical offset from the local height times the scale, added to every destination.
        offset = new Vector3(0, transform.localPosition.y*transform.localScale.y,0);
        StartCoroutine(runStartAnim());
    }


    public void jump()
    {

        vel = Vector3.zero;
        vel.y = up_speed;
        float t = 1;
        // With a time of 1 second the gravity is -14, so an in-place hop lasts one second.
        grav = new Vector3(0, -(up_speed) / (t / 2), 0);

    }

    void changeTarget()
    {
        // Swaps with the first free spawn and frees the old one at the end of the list, so skulls
        // rotate without sharing; with none free it hops in place.
        if (controller.spawns_libres.Count > 0)
        {
            Transform previous = destination;
            setDestination(controller.spawns_libres[0]);

            controller.spawns_libres.RemoveAt(0);
            controller.spawns_libres.Add(previous);
        }
        else jump();
    }




    void Update()
    {

        if (animacion == -1) return; // no me muevo
        
        // Mode 0 moves only while it has a destination; mode 1 always moves.
        if ((animacion == 0 && destination != null) || animacion == 1)
        {
            Vector3 fut_pos = transform.position + vel * Time.deltaTime;
            vel += grav * Time.deltaTime;

            // Landing is detected only while falling, and y is snapped to the floor so the object
            // never sinks below its start height.
            if (vel.y < 0 && fut_pos.y < floor)
            {
                fut_pos.y = floor;
                if (animacion == 0)
                {
                    changeTarget();

                }
                else
                {
                    jump();
                }
                SoundPlayer.playFX("clips/hidden/saltocalavera");

            }
            transform.position = fut_pos;
        }



    }





}
