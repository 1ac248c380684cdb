using UnityEngine;

public class CircoLog : MonoBehaviour {

    public string logstr = "aca";

	// Use this for initialization
	void Start () {
        // Prints the object's name with the marker text at startup.
        print(name + ": " + logstr);
	}
}
