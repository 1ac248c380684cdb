/*
 * Holds two unrelated pieces: botones, which hands SpriteLoader fixed tables for 23 still frames,
 * and chombra_sola, a component that keeps its object at a set world height under a moving parent.
 * The loader's tables line up by frame: frame row k names rect k, and the offset, ref and size
 * tables each have one row per frame, 23 in all. Its animation and time tables are empty, so no
 * frame sequence comes from this loader.
 */
using UnityEngine;

internal class botones : SpriteLoader
{
	/// <summary>
	/// Rows of five values. In every row the third and fourth values equal that frame's size row,
	/// for example 906 and 338 for row 0, and the fifth value is 0 in all 23.
	/// </summary>
	private int[][] get_rects = new int[][] {
		new int[] {
			2, 
			1, 
			906, 
			338, 
			0}
		, 
		new int[] {
			3, 
			344, 
			580, 
			333, 
			0}
		, 
		new int[] {
			585, 
			344, 
			312, 
			338, 
			0}
		, 
		new int[] {
			0, 
			684, 
			235, 
			232, 
			0}
		, 
		new int[] {
			242, 
			684, 
			234, 
			232, 
			0}
		, 
		new int[] {
			484, 
			693, 
			145, 
			100, 
			0}
		, 
		new int[] {
			484, 
			811, 
			145, 
			100, 
			0}
		, 
		new int[] {
			638, 
			695, 
			233, 
			96, 
			0}
		, 
		new int[] {
			638, 
			813, 
			233, 
			96, 
			0}
		, 
		new int[] {
			914, 
			6, 
			95, 
			98, 
			0}
		, 
		new int[] {
			913, 
			116, 
			94, 
			99, 
			0}
		, 
		new int[] {
			909, 
			235, 
			96, 
			99, 
			0}
		, 
		new int[] {
			914, 
			351, 
			95, 
			98, 
			0}
		, 
		new int[] {
			913, 
			461, 
			94, 
			99, 
			0}
		, 
		new int[] {
			909, 
			580, 
			96, 
			99, 
			0}
		, 
		new int[] {
			887, 
			684, 
			52, 
			53, 
			0}
		, 
		new int[] {
			906, 
			739, 
			33, 
			48, 
			0}
		, 
		new int[] {
			906, 
			789, 
			35, 
			54, 
			0}
		, 
		new int[] {
			941, 
			690, 
			80, 
			81, 
			0}
		, 
		new int[] {
			946, 
			772, 
			76, 
			77, 
			0}
		, 
		new int[] {
			2, 
			922, 
			504, 
			99, 
			0}
		, 
		new int[] {
			511, 
			922, 
			504, 
			99, 
			0}
		, 
		new int[] {
			886, 
			851, 
			68, 
			65, 
			0}
		}
		;
		/// <summary>
		/// Each row is [k, 0, 0], so frame and rect numbers coincide. Adding a rect in the middle
		/// means renumbering every later frame row and moving the matching offset, ref and size
		/// rows.
		/// </summary>
		private int[][] get_frames = new int[][] {
			new int[] {
				0, 
				0, 
				0}
			, 
			new int[] {
				1, 
				0, 
				0}
			, 
			new int[] {
				2, 
				0, 
				0}
			, 
			new int[] {
				3, 
				0, 
				0}
			, 
			new int[] {
				4, 
				0, 
				0}
			, 
			new int[] {
				5, 
				0, 
				0}
			, 
			new int[] {
				6, 
				0, 
				0}
			, 
			new int[] {
				7, 
				0, 
				0}
			, 
			new int[] {
				8, 
				0, 
				0}
			, 
			new int[] {
				9, 
				0, 
				0}
			, 
			new int[] {
				10, 
				0, 
				0}
			, 
			new int[] {
				11, 
				0, 
				0}
			, 
			new int[] {
				12, 
				0, 
				0}
			, 
			new int[] {
				13, 
				0, 
				0}
			, 
			new int[] {
				14, 
				0, 
				0}
			, 
			new int[] {
				15, 
				0, 
				0}
			, 
			new int[] {
				16, 
				0, 
				0}
			, 
			new int[] {
				17, 
				0, 
				0}
			, 
			new int[] {
				18, 
				0, 
				0}
			, 
			new int[] {
				19, 
				0, 
				0}
			, 
			new int[] {
				20, 
				0, 
				0}
			, 
			new int[] {
				21, 
				0, 
				0}
			, 
			new int[] {
				22, 
				0, 
				0}
			}
			;
			/// <summary>
			/// All offsets are zero except the last frame's, -34 and -33 for its 68 by 65 size,
			/// roughly minus half of each.
			/// </summary>
			private int[][] get_offsets = new int[][] {
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					0, 
					0}
				, 
				new int[] {
					-34, 
					-33}
				}
				;
				/// <summary>
				/// One empty array per frame, kept at 23 so this table stays as long as get_frames.
				/// </summary>
				private int[][] get_refs = new int[][] {
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0], 
					new int[0]}
					;
					/// <summary>
					/// Repeats the rect rows' third and fourth values frame by frame. Rows 5 and 6
					/// are both 145 by 100 and rows 7 and 8 are both 233 by 96, though their rects
					/// sit at different places.
					/// </summary>
					private int[][] get_size = new int[][] {
						new int[] {
							906, 
							338}
						, 
						new int[] {
							580, 
							333}
						, 
						new int[] {
							312, 
							338}
						, 
						new int[] {
							235, 
							232}
						, 
						new int[] {
							234, 
							232}
						, 
						new int[] {
							145, 
							100}
						, 
						new int[] {
							145, 
							100}
						, 
						new int[] {
							233, 
							96}
						, 
						new int[] {
							233, 
							96}
						, 
						new int[] {
							95, 
							98}
						, 
						new int[] {
							94, 
							99}
						, 
						new int[] {
							96, 
							99}
						, 
						new int[] {
							95, 
							98}
						, 
						new int[] {
							94, 
							99}
						, 
						new int[] {
							96, 
							99}
						, 
						new int[] {
							52, 
							53}
						, 
						new int[] {
							33, 
							48}
						, 
						new int[] {
							35, 
							54}
						, 
						new int[] {
							80, 
							81}
						, 
						new int[] {
							76, 
							77}
						, 
						new int[] {
							504, 
							99}
						, 
						new int[] {
							504, 
							99}
						, 
						new int[] {
							68, 
							65}
						}
						;
						private int[][] get_animations = new int[][] {}
						;
						private int[][] get_times = new int[][] {}
						;
						/// <summary>
						/// Every getter here returns its field's own array, not a copy, so anything
						/// a caller writes into it shows up in later calls on the same object. Each
						/// botones object builds its own arrays, as these are instance fields.
						/// </summary>
						public override int[][] getRects()
						{
							return get_rects;
						}
						public override int[][] getFrames()
						{
							return get_frames;
						}
						public override int[][] getOffsets()
						{
							return get_offsets;
						}
						public override int[][] getRefs()
						{
							return get_refs;
						}
						public override int[][] getSize()
						{
							return get_size;
						}
						public override int[][] getAnimations()
						{
							return get_animations;
						}
						public override int[][] getTimes()
						{
							return get_times;
						}
						}
						/// <summary>
						/// Keeps this object at the world height y while it follows the parent
						/// along the other two axes.
						/// </summary>
						public class chombra_sola : MonoBehaviour {
							public float y;
							/// <summary>
							/// Runs every frame, so however the parent moves or rises, the object
							/// ends the frame at height y. For example, a parent at (5, 3, 2) with
							/// y = 0.1 puts the object at (5, 0.1, 2).
							/// </summary>
							void Update () {
								// Vector3 is a struct, so v is a copy and setting v.y leaves the
								// parent alone. The object needs a parent, since transform.parent
								// is read here every frame.
								Vector3 v = transform.parent.position;
								v.y = y;
								transform.position = v;
							}
						}
