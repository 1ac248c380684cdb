/*
 * Runs the ball-throwing game: it counts lives and balls in play, moves a marker between the child
 * points of nodos_puntos, and scores hits reported by SkeePuntos. ballThrown spends one life per
 * throw. deactivating counts balls that leave play and calls gameOver half a second after
 * total_lives balls are out. A hit on the marked point raises the combo, may use a power-up and
 * moves the marker, while any other hit resets the combo. In bowling mode physics runs at a finer
 * fixed step and only one ball may be active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SBallController : CGameController {

	public Transform nodos_puntos;
	private Transform[] arrpuntos;
	[HideInInspector]public bool isgold;
	public GameObject tlives;
	
	public GameObject marker;
	public SpriteBuilder lbl_bola;
	public SpriteText lbl_lives;
	
	public GameObject particles;
	public bool tiene_tablas;
	public bool es_bowling;
	private int random_marker;
	private int active_balls;
	private volatile bool bola_tirada;
	
	private int deactivated;
	private int total_lives=9;
	private int lives=9;
	private int combo=1;
	
	override protected void cacheResources(){
		
	}

	void OnDestroy(){
		// Sets the physics step back to 0.02 s after Start lowered it to 0.01 s in bowling mode.
		if(es_bowling)Time.fixedDeltaTime=0.02F;
	}
		void Start () {
		if(es_bowling)Time.fixedDeltaTime = 0.01F;
		initGame();
		arrpuntos = CLib.getChilds(nodos_puntos);
		CLib.shuffle<Transform>(arrpuntos, 100);
		lbl_bola.setAlpha(0);
		lbl_lives.setAlpha(0);
		lbl_lives.setText(""+lives);
		
	}
	private int current_powerup=-1;
	private IEnumerator setPowerUp(){
		Color[] cols={
			Color.red,
			new Color(0.5f, 0.5f, 1f),
			Color.green
		};
		Color original = marker.renderer.material.color;
		while(true){
			// After a throw during play, waits 2 to 9 seconds, then tints the marker for one of
			// three power-ups for up to 5 seconds, or until puntos uses it. bola_tirada is then
			// cleared, so the next cycle waits for a new throw.
			if(bola_tirada && game_running){
				if(Random.Range(0, 100)<300){
					yield return new WaitForSeconds(Random.Range(2,10));
					current_powerup=Random.Range(0,3);
					Color ncol=cols[current_powerup];
					// Keeps the marker's original alpha so only its hue changes.
					ncol.a = original.a;
					marker.renderer.material.color = ncol;
					float t=Time.time;
					while(CLib.elapsed(t)<5 && current_powerup>=0){
						yield return true;
					}
					marker.renderer.material.color = original;
					current_powerup=-1;
				}
				bola_tirada=false;
			}
			yield return true;
		}
	}
	protected override IEnumerator gameLoaded(){
		
		yield return true;
	}

	protected override void  gamePaused ()
	{
		lbl_bola.setAlpha(0);
		lbl_lives.setAlpha(0);
	}

	protected override void  gameResumed ()
	{
		lbl_bola.appear();
		lbl_lives.appear();
	}

	protected override IEnumerator gameStarted ()
	{
		lbl_bola.appear();
		lbl_lives.appear();
		positionMarker();
		this.StartCoroutine(setPowerUp());
		return base.gameStarted ();
	}

	protected override string[] getStats ()
	{
		return base.getStats ();
	}

	protected override void  gameEnded ()
	{
		lbl_bola.setAlpha(0);
		lbl_lives.setAlpha(0);
	}

	protected override void initPowerUp (string powerup)
	{

		if(powerup=="vida"){
			total_lives++;
			lives++;
			lbl_lives.setText(""+lives);
		}
		if(powerup=="gold"){
			isgold=true;
		}
		base.initPowerUp (powerup);
	}
	
	private IEnumerator callGameOver(float wait){
		yield return new WaitForSeconds(wait);
		gameOver();
	}
	/// <summary>
	/// Reached by name, for example from DestroyOnTouch's "deactivating" message; only objects on
	/// the players layer count.
	/// </summary>
	private void deactivating(GameObject obj){
		if(obj.layer==LayerMask.NameToLayer("players")){
			if(obj.transform.childCount>0){
				GameObject pt=obj.transform.GetChild(0).gameObject;
				ParticleSystem ps=pt.GetComponent<ParticleSystem>();
				if(ps){
					pt.SetActive(true);
					ps.Stop();
				}
			}
			active_balls--;
			deactivated++;
			// The vida power-up raises both lives and total_lives, so the game ends only once
			// every ball granted has left play.
			if(deactivated == total_lives){
				this.StartCoroutine(callGameOver(0.5F));
			}
		}
	}
	
	private void positionMarker(){
		// With boards, the marker moves to the first point still active and becomes its child.
		// Otherwise it steps to the next point in the shuffled order and stays on the last one at
		// the end; starting from 0, the first call marks index 1.
		if(tiene_tablas){
			random_marker=-1;
			for(int a=0;a<arrpuntos.Length;a++){
				if(arrpuntos[a].gameObject.activeInHierarchy){
					random_marker=a;
					break;
				}
			}
		}else{
			random_marker=Mathf.Clamp(random_marker+1,0, arrpuntos.Length-1);
		}
		// random_marker stays -1 when no board point is active, and the marker then stays where it
		// was.
		if(random_marker>=0 && arrpuntos[random_marker]){
			Vector3 offset=new Vector3(0, 0.1F, 0);
			if(tiene_tablas)offset=new Vector3(0, 0.3F, 0);
			marker.transform.position = arrpuntos[ random_marker].position + offset;
			marker.SetActive(true);
			if(tiene_tablas){
				marker.transform.parent=arrpuntos[ random_marker];
			}
		}
	}
	public bool ballThrown(){
		if(lives>0){
			// In bowling mode a throw is refused while a ball is still active.
			if(!es_bowling || active_balls<1){
				active_balls++;
				lives--;
				lbl_lives.setText(""+lives);
				bola_tirada=true;
				return true;
			}
		}
		return false;
	}
	public void puntos(SkeePuntos obj){
		int i = -1;
		for(int a=0;a<arrpuntos.Length;a++){
			if(arrpuntos[a] && obj.gameObject==arrpuntos[a].gameObject){
				i=a;
				break;
			}
		}
		// On the marked point, a pending power-up is used and combo grows before scoring. For
		// example, 10 points at combo 3 (after the increment) on a point named Gold score 10×3×2 =
		// 60.
		if(i>=0 && i==random_marker){
			int pw=current_powerup;
			if(pw>=0 && pw<=2){
				current_powerup=-1;
				usePowerUp(power_ups[pw]);
			}
			combo++;
			particles.transform.position = obj.transform.position;
			particles.SetActive(true);
			particles.GetComponent<ParticleSystem>().Play();
			muestraCombo("x "+combo, 0.5F);
			positionMarker();
			addScore(obj.puntos*combo*(obj.gameObject.name.Contains("Gold")?2:1));
		}else{
			// Any other hit resets combo to 1 and scores the plain value.
			combo=1;
			addScore(obj.puntos);
		}
	}
	public override bool handleMessage(string msg){
		return base.handleMessage (msg);
	}
}
