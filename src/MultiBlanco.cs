/*
 * Keeps one chosen prefab as this object's only child: setBlanco destroys the existing children
 * and instantiates the prefab, using its own position as a local offset. Awake picks one at random
 * or uses the preset index, where -1 means none.
 */
using UnityEngine;

public class MultiBlanco : MonoBehaviour {
    public GameObject[] blancos;
    public int[] movs;
    public bool random;
    public int blanco = -1;
    
    public void setBlanco(int b)
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
        GameObject blanco = (GameObject)Instantiate(blancos[b]);
        Vector3 pos = blanco.transform.position;
        blanco.transform.parent=transform;
        blanco.transform.localPosition = pos;
    }
    void Awake()
    {
        
        if (random)
        {
            setBlanco(Random.Range(0, blancos.Length));
        }
        else if (blanco!=-1)
        {
            setBlanco(blanco);
        }
        
    }

}
