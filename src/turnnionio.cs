																																							/// <summary>
																																							/// Hands SpriteLoader 25 frames built from 30 rects
																																							/// and two animations of five frames with a time of
																																							/// 200 each. Frames 0 to 14 and 20 to 24 name one
																																							/// rect each, while frames 15 to 19 are six-value
																																							/// rows that join two rects. That is why there are
																																							/// more rects than frames, and why rects 15 to 24 are
																																							/// reached only through those five rows. Offsets,
																																							/// refs and sizes follow the 25 frames, not the 30
																																							/// rects.
																																							/// </summary>
																																							internal class turnnionio : SpriteLoader
																																							{
																																								/// <summary>
																																								/// Thirty rows of five values. Rows 0 to 14 back
																																								/// frames 0 to 14, and rows 25 to 29 back frames 20
																																								/// to 24; the third and fourth values match those
																																								/// frames' sizes, e.g. rect 25 and frame 20 are both
																																								/// 107 by 340. The fifth value is 1 only for rects
																																								/// 17, 18, 22 and 23, the four used by frames 17 and
																																								/// 18, and 0 elsewhere.
																																								/// </summary>
																																								private int[][] get_rects = new int[][] {
																																									new int[] {
																																										4, 
																																										4, 
																																										90, 
																																										179, 
																																										0}
																																									, 
																																									new int[] {
																																										95, 
																																										3, 
																																										114, 
																																										179, 
																																										0}
																																									, 
																																									new int[] {
																																										210, 
																																										3, 
																																										99, 
																																										179, 
																																										0}
																																									, 
																																									new int[] {
																																										311, 
																																										3, 
																																										120, 
																																										181, 
																																										0}
																																									, 
																																									new int[] {
																																										433, 
																																										4, 
																																										104, 
																																										177, 
																																										0}
																																									, 
																																									new int[] {
																																										435, 
																																										184, 
																																										99, 
																																										175, 
																																										0}
																																									, 
																																									new int[] {
																																										325, 
																																										186, 
																																										108, 
																																										181, 
																																										0}
																																									, 
																																									new int[] {
																																										216, 
																																										186, 
																																										107, 
																																										178, 
																																										0}
																																									, 
																																									new int[] {
																																										101, 
																																										183, 
																																										112, 
																																										177, 
																																										0}
																																									, 
																																									new int[] {
																																										4, 
																																										185, 
																																										95, 
																																										178, 
																																										0}
																																									, 
																																									new int[] {
																																										4, 
																																										364, 
																																										124, 
																																										174, 
																																										0}
																																									, 
																																									new int[] {
																																										131, 
																																										367, 
																																										106, 
																																										176, 
																																										0}
																																									, 
																																									new int[] {
																																										240, 
																																										368, 
																																										96, 
																																										177, 
																																										0}
																																									, 
																																									new int[] {
																																										338, 
																																										373, 
																																										99, 
																																										173, 
																																										0}
																																									, 
																																									new int[] {
																																										439, 
																																										362, 
																																										121, 
																																										184, 
																																										0}
																																									, 
																																									new int[] {
																																										846, 
																																										212, 
																																										178, 
																																										211, 
																																										0}
																																									, 
																																									new int[] {
																																										682, 
																																										212, 
																																										164, 
																																										211, 
																																										0}
																																									, 
																																									new int[] {
																																										733, 
																																										0, 
																																										121, 
																																										211, 
																																										1}
																																									, 
																																									new int[] {
																																										584, 
																																										0, 
																																										149, 
																																										211, 
																																										1}
																																									, 
																																									new int[] {
																																										854, 
																																										0, 
																																										170, 
																																										211, 
																																										0}
																																									, 
																																									new int[] {
																																										584, 
																																										318, 
																																										87, 
																																										97, 
																																										0}
																																									, 
																																									new int[] {
																																										584, 
																																										212, 
																																										96, 
																																										105, 
																																										0}
																																									, 
																																									new int[] {
																																										743, 
																																										424, 
																																										98, 
																																										99, 
																																										1}
																																									, 
																																									new int[] {
																																										931, 
																																										424, 
																																										92, 
																																										103, 
																																										1}
																																									, 
																																									new int[] {
																																										842, 
																																										424, 
																																										88, 
																																										96, 
																																										0}
																																									, 
																																									new int[] {
																																										2, 
																																										549, 
																																										107, 
																																										340, 
																																										0}
																																									, 
																																									new int[] {
																																										113, 
																																										549, 
																																										92, 
																																										340, 
																																										0}
																																									, 
																																									new int[] {
																																										206, 
																																										549, 
																																										80, 
																																										340, 
																																										0}
																																									, 
																																									new int[] {
																																										289, 
																																										549, 
																																										106, 
																																										340, 
																																										0}
																																									, 
																																									new int[] {
																																										400, 
																																										549, 
																																										114, 
																																										340, 
																																										0}
																																									}
																																									;
																																									/// <summary>
																																									/// Three-value rows hold one group and rows 15 to 19
																																									/// hold two; the first value of each group is a rect
																																									/// number. A two-group frame's size is the larger
																																									/// reach of its groups on each axis, a reach being a
																																									/// group value plus the rect's matching extent. Frame
																																									/// 16, [16, 0, 77, 21, 40, 0], gives 0 + 164 = 164
																																									/// and 77 + 211 = 288 from rect 16, while rect 21, 96
																																									/// by 105, reaches only 117 and 145. Frames 20 to 24
																																									/// name rects 25 to 29.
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
																																											73, 
																																											20, 
																																											45, 
																																											0}
																																										, 
																																										new int[] {
																																											16, 
																																											0, 
																																											77, 
																																											21, 
																																											40, 
																																											0}
																																										, 
																																										new int[] {
																																											17, 
																																											0, 
																																											75, 
																																											22, 
																																											22, 
																																											0}
																																										, 
																																										new int[] {
																																											23, 
																																											24, 
																																											0, 
																																											18, 
																																											0, 
																																											75}
																																										, 
																																										new int[] {
																																											24, 
																																											43, 
																																											0, 
																																											19, 
																																											0, 
																																											64}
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
																																										/// One row per frame, 25 in all. The second value's
																																										/// magnitude sits 3 to 7 below the frame height for
																																										/// frames 0 to 19, such as 179 against -175 for frame
																																										/// 0 and 288 against -282 for frame 16. For frames 20
																																										/// to 24 it sits 10 or 11 below, their 340 height
																																										/// going with -330 or -329. First values range from
																																										/// -29 to -91 with no fixed tie to the width.
																																										/// </summary>
																																										private int[][] get_offsets = new int[][] {
																																											new int[] {
																																												-41, 
																																												-175}
																																											, 
																																											new int[] {
																																												-54, 
																																												-172}
																																											, 
																																											new int[] {
																																												-47, 
																																												-175}
																																											, 
																																											new int[] {
																																												-54, 
																																												-175}
																																											, 
																																											new int[] {
																																												-44, 
																																												-172}
																																											, 
																																											new int[] {
																																												-48, 
																																												-172}
																																											, 
																																											new int[] {
																																												-50, 
																																												-177}
																																											, 
																																											new int[] {
																																												-53, 
																																												-172}
																																											, 
																																											new int[] {
																																												-54, 
																																												-173}
																																											, 
																																											new int[] {
																																												-45, 
																																												-173}
																																											, 
																																											new int[] {
																																												-64, 
																																												-169}
																																											, 
																																											new int[] {
																																												-49, 
																																												-170}
																																											, 
																																											new int[] {
																																												-40, 
																																												-172}
																																											, 
																																											new int[] {
																																												-43, 
																																												-169}
																																											, 
																																											new int[] {
																																												-61, 
																																												-178}
																																											, 
																																											new int[] {
																																												-91, 
																																												-278}
																																											, 
																																											new int[] {
																																												-88, 
																																												-282}
																																											, 
																																											new int[] {
																																												-61, 
																																												-280}
																																											, 
																																											new int[] {
																																												-59, 
																																												-279}
																																											, 
																																											new int[] {
																																												-91, 
																																												-270}
																																											, 
																																											new int[] {
																																												-53, 
																																												-330}
																																											, 
																																											new int[] {
																																												-37, 
																																												-330}
																																											, 
																																											new int[] {
																																												-29, 
																																												-329}
																																											, 
																																											new int[] {
																																												-40, 
																																												-329}
																																											, 
																																											new int[] {
																																												-54, 
																																												-329}
																																											}
																																											;
																																											/// <summary>
																																											/// Twenty-five empty arrays, one per frame rather
																																											/// than one per rect, so the count differs from the
																																											/// 30 rects.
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
																																												new int[0]}
																																												;
																																												/// <summary>
																																												/// For single-rect frames each row equals the rect's
																																												/// third and fourth values; for frames 15 to 19 it is
																																												/// the joined reach worked out on get_frames. For
																																												/// example, frame 18 takes 149 by 75 + 211 = 286 from
																																												/// rect 18 placed at 0 and 75, while rect 23, 92 by
																																												/// 103 at 24 and 0, reaches only 116 by 103.
																																												/// </summary>
																																												private int[][] get_size = new int[][] {
																																													new int[] {
																																														90, 
																																														179}
																																													, 
																																													new int[] {
																																														114, 
																																														179}
																																													, 
																																													new int[] {
																																														99, 
																																														179}
																																													, 
																																													new int[] {
																																														120, 
																																														181}
																																													, 
																																													new int[] {
																																														104, 
																																														177}
																																													, 
																																													new int[] {
																																														99, 
																																														175}
																																													, 
																																													new int[] {
																																														108, 
																																														181}
																																													, 
																																													new int[] {
																																														107, 
																																														178}
																																													, 
																																													new int[] {
																																														112, 
																																														177}
																																													, 
																																													new int[] {
																																														95, 
																																														178}
																																													, 
																																													new int[] {
																																														124, 
																																														174}
																																													, 
																																													new int[] {
																																														106, 
																																														176}
																																													, 
																																													new int[] {
																																														96, 
																																														177}
																																													, 
																																													new int[] {
																																														99, 
																																														173}
																																													, 
																																													new int[] {
																																														121, 
																																														184}
																																													, 
																																													new int[] {
																																														178, 
																																														284}
																																													, 
																																													new int[] {
																																														164, 
																																														288}
																																													, 
																																													new int[] {
																																														121, 
																																														286}
																																													, 
																																													new int[] {
																																														149, 
																																														286}
																																													, 
																																													new int[] {
																																														170, 
																																														275}
																																													, 
																																													new int[] {
																																														107, 
																																														340}
																																													, 
																																													new int[] {
																																														92, 
																																														340}
																																													, 
																																													new int[] {
																																														80, 
																																														340}
																																													, 
																																													new int[] {
																																														106, 
																																														340}
																																													, 
																																													new int[] {
																																														114, 
																																														340}
																																													}
																																													;
																																													/// <summary>
																																													/// Two rows of five frame numbers: row 0 lists frames
																																													/// 4, 3, 2, 0, 1 and row 1 lists frames 9, 8, 7, 6,
																																													/// 5. All ten are single-rect frames with heights
																																													/// from 175 to 181 and offset second values from -172
																																													/// to -177. Frames 10 to 24 appear in neither row.
																																													/// </summary>
																																													private int[][] get_animations = new int[][] {
																																														new int[] {
																																															4, 
																																															3, 
																																															2, 
																																															0, 
																																															1}
																																														, 
																																														new int[] {
																																															9, 
																																															8, 
																																															7, 
																																															6, 
																																															5}
																																														}
																																														;
																																														/// <summary>
																																														/// Same shape as get_animations, two rows of five,
																																														/// giving each listed frame 200; a whole row adds up
																																														/// to 1000 in the same unit.
																																														/// </summary>
																																														private int[][] get_times = new int[][] {
																																															new int[] {
																																																200, 
																																																200, 
																																																200, 
																																																200, 
																																																200}
																																															, 
																																															new int[] {
																																																200, 
																																																200, 
																																																200, 
																																																200, 
																																																200}
																																															}
																																															;
																																															/// <summary>
																																															/// Returns all 30 rects, including rows 15 to 24 that
																																															/// only the two-group frames reach. The array is the
																																															/// field itself, so a caller's writes persist on this
																																															/// object.
																																															/// </summary>
																																															public override int[][] getRects()
																																															{
																																																return get_rects;
																																															}
																																															/// <summary>
																																															/// Rows have length 3 or 6, so a reader walking them
																																															/// in steps of three gets one or two rects per frame.
																																															/// </summary>
																																															public override int[][] getFrames()
																																															{
																																																return get_frames;
																																															}
																																															/// <summary>
																																															/// 25 rows in frame order, not rect order.
																																															/// </summary>
																																															public override int[][] getOffsets()
																																															{
																																																return get_offsets;
																																															}
																																															/// <summary>
																																															/// All 25 entries are empty arrays, not null.
																																															/// </summary>
																																															public override int[][] getRefs()
																																															{
																																																return get_refs;
																																															}
																																															/// <summary>
																																															/// 25 rows. Those of frames 15 to 19 are taller than
																																															/// either rect they join, whose fourth values are 211
																																															/// at most.
																																															/// </summary>
																																															public override int[][] getSize()
																																															{
																																																return get_size;
																																															}
																																															/// <summary>
																																															/// Values are frame numbers, 0 to 9 here, and index
																																															/// getFrames, not getRects; frame and rect numbers
																																															/// only coincide for frames 0 to 14.
																																															/// </summary>
																																															public override int[][] getAnimations()
																																															{
																																																return get_animations;
																																															}
																																															/// <summary>
																																															/// Entry j of row k is the time for entry j of
																																															/// getAnimations row k, so both rows must stay
																																															/// equally long.
																																															/// </summary>
																																															public override int[][] getTimes()
																																															{
																																																return get_times;
																																															}
																																															}
