/*
 * A checkpoint that lights up once and stores that it was reached, restoring its lit state from
 * saved data on start.
 */
using UnityEngine;

public class CircoCheckpoint : MonoBehaviour {
    public GameObject[] encendidos;
    public GameObject luz_encendida;
    public GameObject monitor_apagado;
    public GameObject luz_apagada;
    public GameObject activa_checkpoint;
    public bool estado;
    public int checkpoint;

    public void encenderCheckpoint()
    {
        // estado makes lighting idempotent, so the save write and object toggles happen once.
        if (!estado)
        {
            estado = true;
            encendidos[checkpoint].SetActive(true);
            luz_encendida.SetActive(true);
            luz_apagada.SetActive(false);
            monitor_apagado.SetActive(false);
            // Saved as "circo_checkpoint" plus its index, the key CircoCheckpointGUI and Start
            // read back.
            ChavoGameData.info.addString("circo_checkpoint"+checkpoint, "true");
        }
    }

	// Use this for initialization
	void Start () {
        // Checkpoint 0 lights itself if any later checkpoint was saved, since reaching one implies
        // passing the start.
        if (checkpoint == 0)
        { 
            for (int i = 1; i < encendidos.Length; i++)
                if (ChavoGameData.info.getString("circo_checkpoint" + i) == "true")
                {
                    encenderCheckpoint();
                    break;
                }
        }
        else
        {
            if (ChavoGameData.info.getString("circo_checkpoint" + checkpoint) == "true")
            {

                // A restored checkpoint hides its activator so it does not fire again.
                activa_checkpoint.SetActive(false);
                encenderCheckpoint();
            }

        }
	}
}
