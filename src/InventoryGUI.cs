																																/*
																																 * Fills a set of inventory buttons from the game's
																																 * power-up list and slides the left board in from
																																 * off-screen. Start reads the power-up ids from
																																 * CGameController.find() and writes an icon frame, a
																																 * description and a count into button k for id k.
																																 * Only then does it start a coroutine that eases
																																 * boardizq in from 1200 units to its left. The slide
																																 * takes half a second, runs on unscaled time and
																																 * uses easeOutSine.
																																 */
																																using UnityEngine;
																																using System.Collections;
																																 
																																public class InventoryGUI : MonoBehaviour {
																								 
																																public GameObject boardizq;
																																/// <summary>
																																/// Indexed in step with the power-up list, so button
																																/// k shows power_ups[k]. There must be at least as
																																/// many buttons as power-ups, or the fill loop
																																/// indexes past the end of this array.
																																/// </summary>
																																public GameObject[] botones;
																																																 
																																/// <summary>
																																/// MoveFrom places obj at position and eases it back
																																/// to where it stood when called; with looptype none
																																/// it plays once.
																																/// </summary>
																																private void setTweenMoveFrom(GameObject obj, Vector3 position, float time, bool ignore_timescale, iTween.EaseType easetype, iTween.LoopType looptype)
																																{
																																	iTween.MoveFrom(obj, iTween.Hash("position", position, "easetype",
																																		easetype, "looptype", looptype, "time", time, "ignoretimescale", ignore_timescale));
																																}
																																									 
																																IEnumerator animate()
																																{
																																	var dist = 1200.0f;
																																	// Half a second over 1200 units: a board resting at
																																	// x = 0 starts at x = -1200.
																																	var time = 0.5f;
																									
																																	Vector3 left  = new Vector3(-dist, 0, 0);
																									
																																	iTween.EaseType etype = iTween.EaseType.easeOutSine;
																																	iTween.LoopType ltype = iTween.LoopType.none;
																									
																																	if (boardizq)
																																	{
																																			setTweenMoveFrom(boardizq, boardizq.transform.position + left, time, true, etype, ltype);
																																	}

																																	yield return true;
																																}
																								 
																																/// <summary>
																																/// Reads three children of the button named icon,
																																/// desc and count, expecting a SpriteBuilder and two
																																/// SpriteText components. The icon info comes back as
																																/// text and goes through int.Parse, so it has to be a
																																/// plain integer or a FormatException is thrown. The
																																/// count is shown after an x, so a count of 3 reads
																																/// x3.
																																/// </summary>
																																public void setBotonInfo(int boton, string obj)
																																{
																																	CLib.findChildOfType<SpriteBuilder>(botones[boton], "icon").setFrame(int.Parse(ChavoGameData.getItemInfo(obj, "icon")));
																																	CLib.findChildOfType<SpriteText>(botones[boton], "desc").setText(ChavoGameData.getItemInfo(obj, "desc"));
																																	CLib.findChildOfType<SpriteText>(botones[boton], "count").setText("x" + ChavoGameData.getItemCount(obj));
																																}
																																 
																																private void initAnimation()
																																{
																																	StartCoroutine(animate());
																																}
																																 
																																private void Start()
																																{
																																	// initialize iTweens..
																																	iTween.Init(gameObject);
																									
																																	// powerups..
																																	string[] lpowerups = CGameController.find().power_ups;
																																	// Buttons past the end of the list are not touched
																																	// and keep whatever they already showed.
																																	for (int k = 0; k < lpowerups.Length; k++)
																																	{
																																			setBotonInfo(k, lpowerups[k]);
																																	}
																																																									 
																																	// initialize animation..
																																	initAnimation();
																																}
																																} 
