																																/// <summary>
																																/// Hands SpriteLoader 31 frames drawn from 30 rects,
																																/// a one-value params array, and empty animation,
																																/// time, estado and proximo tables. It differs from
																																/// the other loaders here in three ways: its rect
																																/// rows hold four values instead of five, frame 11 is
																																/// an empty row naming no rect so frames from 12 on
																																/// name rect k - 1, and it also overrides getParams,
																																/// getEstados and getProximos. Offsets, refs and
																																/// sizes keep one row per frame, 31 each, so they
																																/// line up with get_frames rather than with
																																/// get_rects.
																																/// </summary>
																																internal class statusgui : SpriteLoader
																																{
																																	/// <summary>
																																	/// A single value, 3, handed out unchanged by
																																	/// getParams; no other loader here overrides
																																	/// getParams.
																																	/// </summary>
																																	private int[] get_params = new int[] {
																																		3}
																																		;
																																		/// <summary>
																																		/// Thirty rows of four values, looked up through a
																																		/// frame row's first value rather than by frame
																																		/// number: rect 11, 57 by 61, belongs to frame 12,
																																		/// and rect 29, 131 by 16, to frame 30. For most
																																		/// frames the third and fourth values equal the size
																																		/// row. The exceptions are frames 6 and 7, which use
																																		/// 48 by 49 rects against sizes of 48 by 53, and
																																		/// frame 15, which uses a 35 by 43 rect against a 37
																																		/// by 43 size.
																																		/// </summary>
																																		private int[][] get_rects = new int[][] {
																																			new int[] {
																																				0, 
																																				52, 
																																				373, 
																																				204}
																																			, 
																																			new int[] {
																																				194, 
																																				314, 
																																				90, 
																																				46}
																																			, 
																																			new int[] {
																																				296, 
																																				314, 
																																				215, 
																																				46}
																																			, 
																																			new int[] {
																																				247, 
																																				361, 
																																				58, 
																																				18}
																																			, 
																																			new int[] {
																																				311, 
																																				361, 
																																				58, 
																																				18}
																																			, 
																																			new int[] {
																																				375, 
																																				361, 
																																				133, 
																																				18}
																																			, 
																																			new int[] {
																																				408, 
																																				2, 
																																				48, 
																																				49}
																																			, 
																																			new int[] {
																																				457, 
																																				2, 
																																				48, 
																																				49}
																																			, 
																																			new int[] {
																																				428, 
																																				54, 
																																				56, 
																																				61}
																																			, 
																																			new int[] {
																																				428, 
																																				117, 
																																				57, 
																																				61}
																																			, 
																																			new int[] {
																																				428, 
																																				180, 
																																				57, 
																																				61}
																																			, 
																																			new int[] {
																																				428, 
																																				243, 
																																				57, 
																																				61}
																																			, 
																																			new int[] {
																																				1, 
																																				2, 
																																				32, 
																																				31}
																																			, 
																																			new int[] {
																																				36, 
																																				2, 
																																				32, 
																																				31}
																																			, 
																																			new int[] {
																																				233, 
																																				3, 
																																				35, 
																																				43}
																																			, 
																																			new int[] {
																																				77, 
																																				7, 
																																				22, 
																																				22}
																																			, 
																																			new int[] {
																																				268, 
																																				12, 
																																				99, 
																																				24}
																																			, 
																																			new int[] {
																																				487, 
																																				156, 
																																				23, 
																																				23}
																																			, 
																																			new int[] {
																																				0, 
																																				276, 
																																				373, 
																																				37}
																																			, 
																																			new int[] {
																																				0, 
																																				431, 
																																				480, 
																																				81}
																																			, 
																																			new int[] {
																																				377, 
																																				50, 
																																				3, 
																																				120}
																																			, 
																																			new int[] {
																																				127, 
																																				27, 
																																				67, 
																																				20}
																																			, 
																																			new int[] {
																																				127, 
																																				3, 
																																				67, 
																																				20}
																																			, 
																																			new int[] {
																																				156, 
																																				315, 
																																				38, 
																																				43}
																																			, 
																																			new int[] {
																																				100, 
																																				315, 
																																				54, 
																																				43}
																																			, 
																																			new int[] {
																																				47, 
																																				315, 
																																				51, 
																																				43}
																																			, 
																																			new int[] {
																																				70, 
																																				360, 
																																				67, 
																																				20}
																																			, 
																																			new int[] {
																																				377, 
																																				180, 
																																				57, 
																																				61}
																																			, 
																																			new int[] {
																																				377, 
																																				243, 
																																				57, 
																																				61}
																																			, 
																																			new int[] {
																																				376, 
																																				387, 
																																				131, 
																																				16}
																																			}
																																			;
																																			/// <summary>
																																			/// Thirty-one rows: rows 0 to 10 are [k, 0, 0], row
																																			/// 11 is empty, and rows 12 to 30 are [k - 1, 0, 0],
																																			/// so row 30 names rect 29. Inserting a rect means
																																			/// raising the first value of every row that names a
																																			/// later rect, on both sides of the empty row.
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
																																				new int[0], 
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
																																				, 
																																				new int[] {
																																					23, 
																																					0, 
																																					0}
																																				, 
																																				new int[] {
																																					24, 
																																					0, 
																																					0}
																																				, 
																																				new int[] {
																																					25, 
																																					0, 
																																					0}
																																				, 
																																				new int[] {
																																					26, 
																																					0, 
																																					0}
																																				, 
																																				new int[] {
																																					27, 
																																					0, 
																																					0}
																																				, 
																																				new int[] {
																																					28, 
																																					0, 
																																					0}
																																				, 
																																				new int[] {
																																					29, 
																																					0, 
																																					0}
																																				}
																																				;
																																				/// <summary>
																																				/// One row per frame. Most are minus half the size
																																				/// rounded toward zero: 90 by 46 gives -45 and -23,
																																				/// 215 by 46 gives -107 and -23, and 480 by 81 gives
																																				/// -240 and -40. Three do not follow this pattern:
																																				/// frame 0, 373 by 204, has -185 and -100; frame 11,
																																				/// 51 by 198, has -3 and -59; and frame 15, 37 by 43,
																																				/// has -18 and -24.
																																				/// </summary>
																																				private int[][] get_offsets = new int[][] {
																																					new int[] {
																																						-185, 
																																						-100}
																																					, 
																																					new int[] {
																																						-45, 
																																						-23}
																																					, 
																																					new int[] {
																																						-107, 
																																						-23}
																																					, 
																																					new int[] {
																																						-29, 
																																						-9}
																																					, 
																																					new int[] {
																																						-29, 
																																						-9}
																																					, 
																																					new int[] {
																																						-66, 
																																						-9}
																																					, 
																																					new int[] {
																																						-24, 
																																						-26}
																																					, 
																																					new int[] {
																																						-24, 
																																						-26}
																																					, 
																																					new int[] {
																																						-28, 
																																						-30}
																																					, 
																																					new int[] {
																																						-28, 
																																						-30}
																																					, 
																																					new int[] {
																																						-28, 
																																						-30}
																																					, 
																																					new int[] {
																																						-3, 
																																						-59}
																																					, 
																																					new int[] {
																																						-28, 
																																						-30}
																																					, 
																																					new int[] {
																																						-16, 
																																						-15}
																																					, 
																																					new int[] {
																																						-16, 
																																						-15}
																																					, 
																																					new int[] {
																																						-18, 
																																						-24}
																																					, 
																																					new int[] {
																																						-11, 
																																						-11}
																																					, 
																																					new int[] {
																																						-49, 
																																						-12}
																																					, 
																																					new int[] {
																																						-11, 
																																						-11}
																																					, 
																																					new int[] {
																																						-186, 
																																						-18}
																																					, 
																																					new int[] {
																																						-240, 
																																						-40}
																																					, 
																																					new int[] {
																																						-1, 
																																						-60}
																																					, 
																																					new int[] {
																																						-33, 
																																						-10}
																																					, 
																																					new int[] {
																																						-33, 
																																						-10}
																																					, 
																																					new int[] {
																																						-19, 
																																						-21}
																																					, 
																																					new int[] {
																																						-27, 
																																						-21}
																																					, 
																																					new int[] {
																																						-25, 
																																						-21}
																																					, 
																																					new int[] {
																																						-33, 
																																						-10}
																																					, 
																																					new int[] {
																																						-28, 
																																						-30}
																																					, 
																																					new int[] {
																																						-28, 
																																						-30}
																																					, 
																																					new int[] {
																																						-65, 
																																						-8}
																																					}
																																					;
																																					/// <summary>
																																					/// Thirty-one empty arrays, one per frame including
																																					/// the empty frame 11, so this table follows the
																																					/// count of get_frames, not of get_rects.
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
																																						/// One row per frame, 31 in all. Row 11 is 51 by 198
																																						/// although frame 11 names no rect, so that frame's
																																						/// size exists only here. Rows 6, 7 and 15 also
																																						/// differ from their rects' third and fourth values.
																																						/// </summary>
																																						private int[][] get_size = new int[][] {
																																							new int[] {
																																								373, 
																																								204}
																																							, 
																																							new int[] {
																																								90, 
																																								46}
																																							, 
																																							new int[] {
																																								215, 
																																								46}
																																							, 
																																							new int[] {
																																								58, 
																																								18}
																																							, 
																																							new int[] {
																																								58, 
																																								18}
																																							, 
																																							new int[] {
																																								133, 
																																								18}
																																							, 
																																							new int[] {
																																								48, 
																																								53}
																																							, 
																																							new int[] {
																																								48, 
																																								53}
																																							, 
																																							new int[] {
																																								56, 
																																								61}
																																							, 
																																							new int[] {
																																								57, 
																																								61}
																																							, 
																																							new int[] {
																																								57, 
																																								61}
																																							, 
																																							new int[] {
																																								51, 
																																								198}
																																							, 
																																							new int[] {
																																								57, 
																																								61}
																																							, 
																																							new int[] {
																																								32, 
																																								31}
																																							, 
																																							new int[] {
																																								32, 
																																								31}
																																							, 
																																							new int[] {
																																								37, 
																																								43}
																																							, 
																																							new int[] {
																																								22, 
																																								22}
																																							, 
																																							new int[] {
																																								99, 
																																								24}
																																							, 
																																							new int[] {
																																								23, 
																																								23}
																																							, 
																																							new int[] {
																																								373, 
																																								37}
																																							, 
																																							new int[] {
																																								480, 
																																								81}
																																							, 
																																							new int[] {
																																								3, 
																																								120}
																																							, 
																																							new int[] {
																																								67, 
																																								20}
																																							, 
																																							new int[] {
																																								67, 
																																								20}
																																							, 
																																							new int[] {
																																								38, 
																																								43}
																																							, 
																																							new int[] {
																																								54, 
																																								43}
																																							, 
																																							new int[] {
																																								51, 
																																								43}
																																							, 
																																							new int[] {
																																								67, 
																																								20}
																																							, 
																																							new int[] {
																																								57, 
																																								61}
																																							, 
																																							new int[] {
																																								57, 
																																								61}
																																							, 
																																							new int[] {
																																								131, 
																																								16}
																																							}
																																							;
																																							/// <summary>
																																							/// Empty, as is get_times below: this loader defines
																																							/// no frame sequence.
																																							/// </summary>
																																							private int[][] get_animations = new int[][] {}
																																							;
																																							private int[][] get_times = new int[][] {}
																																							;
																																							/// <summary>
																																							/// Empty jagged arrays rather than null, so
																																							/// getEstados and getProximos give zero-length
																																							/// results.
																																							/// </summary>
																																							private int[][] get_estados = new int[][] {}
																																							;
																																							private int[][] get_proximos = new int[][] {}
																																							;
																																							/// <summary>
																																							/// The only getter here returning a flat int[]; like
																																							/// the others, it hands out its field itself, not a
																																							/// copy.
																																							/// </summary>
																																							public override int[] getParams()
																																							{
																																								return get_params;
																																							}
																																							/// <summary>
																																							/// Rows are found through a frame row's first value.
																																							/// Taking row k for frame k picks the neighbouring
																																							/// rect from frame 12 on, and for frame 30 it would
																																							/// run past the last of the 30 rows.
																																							/// </summary>
																																							public override int[][] getRects()
																																							{
																																								return get_rects;
																																							}
																																							/// <summary>
																																							/// Row 11 has length 0, so reading its first element
																																							/// throws IndexOutOfRangeException; any reader of
																																							/// this table has to check the length first.
																																							/// </summary>
																																							public override int[][] getFrames()
																																							{
																																								return get_frames;
																																							}
																																							/// <summary>
																																							/// 31 rows in frame order. Frames 22, 23 and 27, all
																																							/// 67 by 20, share -33 and -10. Frames 9, 10, 12, 28
																																							/// and 29, all 57 by 61, share -28 and -30 with the
																																							/// 56 by 61 frame 8.
																																							/// </summary>
																																							public override int[][] getOffsets()
																																							{
																																								return get_offsets;
																																							}
																																							/// <summary>
																																							/// All 31 entries are empty arrays, not null.
																																							/// </summary>
																																							public override int[][] getRefs()
																																							{
																																								return get_refs;
																																							}
																																							/// <summary>
																																							/// 31 rows in frame order, and the only source of
																																							/// frame 11's 51 by 198.
																																							/// </summary>
																																							public override int[][] getSize()
																																							{
																																								return get_size;
																																							}
																																							/// <summary>
																																							/// Zero rows.
																																							/// </summary>
																																							public override int[][] getAnimations()
																																							{
																																								return get_animations;
																																							}
																																							/// <summary>
																																							/// Zero rows, matching getAnimations.
																																							/// </summary>
																																							public override int[][] getTimes()
																																							{
																																								return get_times;
																																							}
																																							/// <summary>
																																							/// Zero rows; this loader is the only one here that
																																							/// overrides it, along with getProximos and
																																							/// getParams.
																																							/// </summary>
																																							public override int[][] getEstados()
																																							{
																																								return get_estados;
																																							}
																																							/// <summary>
																																							/// Zero rows, as for getEstados.
																																							/// </summary>
																																							public override int[][] getProximos()
																																							{
																																								return get_proximos;
																																							}
																																							}
