/*
 * Runs the card game. Start collects every Canon and starts the game. When the game begins, time
 * slows to 0.4 and a coroutine keeps firing the card prefab from a random cannon with a random
 * force.
 */
using UnityEngine;
using System.Collections;

public class CartasGameController : CGameController
{
    private int llives;
    public GameObject carta;
    /// <summary>
    /// Setting lives also reports the new count through numLivesChanged.
    /// </summary>
    public int lives { get { return llives; }
	set { llives = value;
            numLivesChanged(llives); } }

    private Canon[] canon;
    protected override string[] getStats()
    {
        return new string[] { "cartas", "0", "otro", "0" };
    }

    protected override void initPowerUp(string powerup)
    { Debug.Log("using: "+powerup);
        if (powerup == "vida")
        {
        }
    }
	
    protected override void cacheResources()
    {

    }

    protected override IEnumerator gameStarted()
    {
        StartCoroutine(LanzaCartas());
        yield return true;
    }

    IEnumerator LanzaCartas() {
        float fuerza1 = 4f;
        float fuerza2 = 7f;
        // WaitForSeconds uses scaled time, so at 0.4 each one-second wait lasts 2.5 real seconds.
        Time.timeScale = 0.4f;
        while (true) {
            yield return new WaitForSeconds(1);
  			// The integer Random.Range excludes its upper bound, so every cannon index can be
  			// picked; the float force falls between 4 and 7.
  			canon[Random.Range(0,canon.Length)].disparar(carta, Random.Range(fuerza1,fuerza2));
        }
    }

    private void Start()
    {
        canon = CLib.findAll<Canon>();
        initGame();
    }

    private IEnumerator fireGameOver()
    {
        gameOver();
        yield return true;
    }
}
