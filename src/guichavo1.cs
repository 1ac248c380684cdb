																		/// <summary>
																		/// Hands SpriteLoader 23 frames, one rect each in
																		/// order, and thirteen one-frame animations, each
																		/// with a time. The frames come in same-size groups,
																		/// such as six of 45 by 47, four of 70 by 47 and two
																		/// of 250 by 47. The first twelve animation rows go
																		/// in pairs that name two frames of one group. Every
																		/// offset is minus half its frame's size under
																		/// integer division, so sizes and offsets have to
																		/// change together.
																		/// </summary>
																		internal class guichavo1 : SpriteLoader
																		{
																			/// <summary>
																			/// Row k feeds frame k. The third and fourth values
																			/// equal the size rows in all 23, and the fifth is 0
																			/// throughout. Rects 1 to 6 share 45 by 47 with first
																			/// values 460 or 458, and rects 14 to 17 share 70 by
																			/// 47 with second value 461.
																			/// </summary>
																			private int[][] get_rects = new int[][] {
																				new int[] {
																					3, 
																					2, 
																					450, 
																					168, 
																					0}
																				, 
																				new int[] {
																					460, 
																					2, 
																					45, 
																					47, 
																					0}
																				, 
																				new int[] {
																					460, 
																					56, 
																					45, 
																					47, 
																					0}
																				, 
																				new int[] {
																					460, 
																					109, 
																					45, 
																					47, 
																					0}
																				, 
																				new int[] {
																					460, 
																					163, 
																					45, 
																					47, 
																					0}
																				, 
																				new int[] {
																					458, 
																					217, 
																					45, 
																					47, 
																					0}
																				, 
																				new int[] {
																					458, 
																					271, 
																					45, 
																					47, 
																					0}
																				, 
																				new int[] {
																					466, 
																					346, 
																					39, 
																					40, 
																					0}
																				, 
																				new int[] {
																					423, 
																					347, 
																					39, 
																					39, 
																					0}
																				, 
																				new int[] {
																					378, 
																					347, 
																					39, 
																					39, 
																					0}
																				, 
																				new int[] {
																					377, 
																					391, 
																					37, 
																					37, 
																					0}
																				, 
																				new int[] {
																					377, 
																					444, 
																					37, 
																					37, 
																					0}
																				, 
																				new int[] {
																					335, 
																					444, 
																					37, 
																					37, 
																					0}
																				, 
																				new int[] {
																					294, 
																					447, 
																					32, 
																					32, 
																					0}
																				, 
																				new int[] {
																					219, 
																					461, 
																					70, 
																					47, 
																					0}
																				, 
																				new int[] {
																					146, 
																					461, 
																					70, 
																					47, 
																					0}
																				, 
																				new int[] {
																					74, 
																					461, 
																					70, 
																					47, 
																					0}
																				, 
																				new int[] {
																					2, 
																					461, 
																					70, 
																					47, 
																					0}
																				, 
																				new int[] {
																					121, 
																					393, 
																					250, 
																					47, 
																					0}
																				, 
																				new int[] {
																					121, 
																					342, 
																					250, 
																					47, 
																					0}
																				, 
																				new int[] {
																					3, 
																					341, 
																					114, 
																					114, 
																					0}
																				, 
																				new int[] {
																					300, 
																					172, 
																					153, 
																					168, 
																					0}
																				, 
																				new int[] {
																					3, 
																					172, 
																					287, 
																					165, 
																					0}
																				}
																				;
																				/// <summary>
																				/// Twenty-three rows of [k, 0, 0], so one frame
																				/// number indexes get_rects, get_offsets, get_refs
																				/// and get_size alike. The animation rows refer to
																				/// frames by this same number.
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
																					/// Each row is minus half the size row, rounded
																					/// toward zero. For example, 450 by 168 gives -225
																					/// and -84, 45 by 47 gives -22 and -23, 39 by 40
																					/// gives -19 and -20, and 287 by 165 gives -143 and
																					/// -82.
																					/// </summary>
																					private int[][] get_offsets = new int[][] {
																						new int[] {
																							-225, 
																							-84}
																						, 
																						new int[] {
																							-22, 
																							-23}
																						, 
																						new int[] {
																							-22, 
																							-23}
																						, 
																						new int[] {
																							-22, 
																							-23}
																						, 
																						new int[] {
																							-22, 
																							-23}
																						, 
																						new int[] {
																							-22, 
																							-23}
																						, 
																						new int[] {
																							-22, 
																							-23}
																						, 
																						new int[] {
																							-19, 
																							-20}
																						, 
																						new int[] {
																							-19, 
																							-19}
																						, 
																						new int[] {
																							-19, 
																							-19}
																						, 
																						new int[] {
																							-18, 
																							-18}
																						, 
																						new int[] {
																							-18, 
																							-18}
																						, 
																						new int[] {
																							-18, 
																							-18}
																						, 
																						new int[] {
																							-16, 
																							-16}
																						, 
																						new int[] {
																							-35, 
																							-23}
																						, 
																						new int[] {
																							-35, 
																							-23}
																						, 
																						new int[] {
																							-35, 
																							-23}
																						, 
																						new int[] {
																							-35, 
																							-23}
																						, 
																						new int[] {
																							-125, 
																							-23}
																						, 
																						new int[] {
																							-125, 
																							-23}
																						, 
																						new int[] {
																							-57, 
																							-57}
																						, 
																						new int[] {
																							-76, 
																							-84}
																						, 
																						new int[] {
																							-143, 
																							-82}
																						}
																						;
																						/// <summary>
																						/// Twenty-three empty arrays, one per frame.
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
																							/// Matches the rect rows' third and fourth values
																							/// frame by frame. The pairs in get_animations always
																							/// join equal sizes: frames 1 to 6 are 45 by 47,
																							/// frames 14 to 17 are 70 by 47, and frames 18 and 19
																							/// are 250 by 47. Frame 20, used alone by the last
																							/// animation row, is 114 by 114.
																							/// </summary>
																							private int[][] get_size = new int[][] {
																								new int[] {
																									450, 
																									168}
																								, 
																								new int[] {
																									45, 
																									47}
																								, 
																								new int[] {
																									45, 
																									47}
																								, 
																								new int[] {
																									45, 
																									47}
																								, 
																								new int[] {
																									45, 
																									47}
																								, 
																								new int[] {
																									45, 
																									47}
																								, 
																								new int[] {
																									45, 
																									47}
																								, 
																								new int[] {
																									39, 
																									40}
																								, 
																								new int[] {
																									39, 
																									39}
																								, 
																								new int[] {
																									39, 
																									39}
																								, 
																								new int[] {
																									37, 
																									37}
																								, 
																								new int[] {
																									37, 
																									37}
																								, 
																								new int[] {
																									37, 
																									37}
																								, 
																								new int[] {
																									32, 
																									32}
																								, 
																								new int[] {
																									70, 
																									47}
																								, 
																								new int[] {
																									70, 
																									47}
																								, 
																								new int[] {
																									70, 
																									47}
																								, 
																								new int[] {
																									70, 
																									47}
																								, 
																								new int[] {
																									250, 
																									47}
																								, 
																								new int[] {
																									250, 
																									47}
																								, 
																								new int[] {
																									114, 
																									114}
																								, 
																								new int[] {
																									153, 
																									168}
																								, 
																								new int[] {
																									287, 
																									165}
																								}
																								;
																								/// <summary>
																								/// Thirteen rows of one frame number each. Rows 0 and
																								/// 1 name frames 2 and 1, rows 2 and 3 frames 4 and
																								/// 3, rows 4 and 5 frames 6 and 5, rows 6 and 7
																								/// frames 16 and 14, rows 8 and 9 frames 17 and 15,
																								/// rows 10 and 11 frames 19 and 18, and row 12 frame
																								/// 20. Frames 0, 7 to 13, 21 and 22 belong to no row.
																								/// Row k lines up with row k of get_times.
																								/// </summary>
																								private int[][] get_animations = new int[][] {
																									new int[] {
																										2}
																									, 
																									new int[] {
																										1}
																									, 
																									new int[] {
																										4}
																									, 
																									new int[] {
																										3}
																									, 
																									new int[] {
																										6}
																									, 
																									new int[] {
																										5}
																									, 
																									new int[] {
																										16}
																									, 
																									new int[] {
																										14}
																									, 
																									new int[] {
																										17}
																									, 
																									new int[] {
																										15}
																									, 
																									new int[] {
																										19}
																									, 
																									new int[] {
																										18}
																									, 
																									new int[] {
																										20}
																									}
																									;
																									/// <summary>
																									/// One value per animation row, each row the same
																									/// length as its animation row. Even rows 0 to 10
																									/// hold 0, and the odd rows and row 12 hold 200.
																									/// Lengthening an animation row calls for an extra
																									/// value in the matching time row, as turnnionio's
																									/// five-frame rows carry five times each.
																									/// </summary>
																									private int[][] get_times = new int[][] {
																										new int[] {
																											0}
																										, 
																										new int[] {
																											200}
																										, 
																										new int[] {
																											0}
																										, 
																										new int[] {
																											200}
																										, 
																										new int[] {
																											0}
																										, 
																										new int[] {
																											200}
																										, 
																										new int[] {
																											0}
																										, 
																										new int[] {
																											200}
																										, 
																										new int[] {
																											0}
																										, 
																										new int[] {
																											200}
																										, 
																										new int[] {
																											0}
																										, 
																										new int[] {
																											200}
																										, 
																										new int[] {
																											200}
																										}
																										;
																										/// <summary>
																										/// Returns get_rects itself, so a caller writing into
																										/// a row changes what this object describes from then
																										/// on. Each guichavo1 object builds its own tables,
																										/// as these are instance fields.
																										/// </summary>
																										public override int[][] getRects()
																										{
																											return get_rects;
																										}
																										/// <summary>
																										/// Rows are indexed by frame number; the first value
																										/// of each is the rect number, equal to the frame
																										/// number here.
																										/// </summary>
																										public override int[][] getFrames()
																										{
																											return get_frames;
																										}
																										/// <summary>
																										/// 23 rows in frame order; frame 0's -225 and -84
																										/// pair with its 450 by 168 size.
																										/// </summary>
																										public override int[][] getOffsets()
																										{
																											return get_offsets;
																										}
																										/// <summary>
																										/// All 23 entries are empty arrays, not null, so a
																										/// reader can take their lengths directly.
																										/// </summary>
																										public override int[][] getRefs()
																										{
																											return get_refs;
																										}
																										/// <summary>
																										/// 23 rows in frame order, one per frame rather than
																										/// one per animation.
																										/// </summary>
																										public override int[][] getSize()
																										{
																											return get_size;
																										}
																										/// <summary>
																										/// The values in these rows are frame numbers from 1
																										/// to 20, not rect positions, although the two
																										/// coincide in this loader.
																										/// </summary>
																										public override int[][] getAnimations()
																										{
																											return get_animations;
																										}
																										/// <summary>
																										/// Row k gives the time for the single frame of
																										/// getAnimations row k, so both tables keep the same
																										/// number of rows, thirteen here.
																										/// </summary>
																										public override int[][] getTimes()
																										{
																											return get_times;
																										}
																										}
